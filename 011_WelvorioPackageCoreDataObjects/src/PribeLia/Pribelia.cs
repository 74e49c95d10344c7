/*
 * Plain data holders for dealership details, rate cards, products and product prices. They have
 * only getters and setters, with no persistence attributes, no dirty tracking and no base class.
 * DOPribeLiaDealershipDetail groups a trading name, a vehicle limit, one rate card and a product
 * list, and the rate card and product types are nested inside it.
 */
namespace Welvorio.Package.Core.DataObjects.PribeLia
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using GarveRo.Core.DataObjects;

    #endregion

    #region PribeLia

    public class DOPribeLiaDealershipDetail
    {
        #region Properties

        private string tradingName;
        public string TradingName { get { return this.tradingName; } set { this.tradingName = value; } }

        private Int32 vehicleLimit;
        public Int32 VehicleLimit { get { return this.vehicleLimit; } set { this.vehicleLimit = value; } }

        private DOPribeLiaRateCard rateCard;
        /// <summary>
        /// RateCard starts as null until a caller assigns one.
        /// </summary>
        public DOPribeLiaRateCard RateCard { get { return this.rateCard; } set { this.rateCard = value; } }

        private List<DOPribeLiaProduct> products;
        /// <summary>
        /// Products starts as null, so a caller must assign a list before adding items, and readers
        /// should allow for null.
        /// </summary>
        public List<DOPribeLiaProduct> Products { get { return this.products; } set { this.products = value; } }

        #endregion


        /// <summary>
        /// Nested type, so outside code refers to it as
        /// DOPribeLiaDealershipDetail.DOPribeLiaRateCard.
        /// </summary>
        public class DOPribeLiaRateCard
        {
            private PribeLiaPackageType package;
            public PribeLiaPackageType Package { get { return this.package; } set { this.package = value; } }

            private PribeLiaCategoryType category;
            public PribeLiaCategoryType Category { get { return this.category; } set { this.category = value; } }
        }

        /// <summary>
        /// Each product carries a code, a name and an Int32 capacity that is 0 until assigned.
        /// </summary>
        public class DOPribeLiaProduct
        {
            private string productCode;
            public string ProductCode { get { return this.productCode; } set { this.productCode = value; } }

            private string productName;
            public string ProductName { get { return this.productName; } set { this.productName = value; } }

            private Int32 productCapacity;
            public Int32 ProductCapacity { get { return this.productCapacity; } set { this.productCapacity = value; } }
        }
    }
    #endregion

    #region PribeLia

    /// <summary>
    /// A top-level type that pairs a product type with a price, a quantity and a TimePeriod;
    /// nothing here links it to DOPribeLiaProduct.
    /// </summary>
    public class DOPribeLiaProductPrice
    {
        #region Properties

        private PribeLiaProductType productType;
        public PribeLiaProductType ProductType { get { return this.productType; } set { this.productType = value; } }

        private decimal price;
        public decimal Price { get { return this.price; } set { this.price = value; } }

        private Int32 quantity;
        public Int32 Quantity { get { return this.quantity; } set { this.quantity = value; } }

        private TimePeriod timePeriod;
        public TimePeriod TimePeriod { get { return this.timePeriod; } set { this.timePeriod = value; } }

        #endregion
    }
    #endregion
}
