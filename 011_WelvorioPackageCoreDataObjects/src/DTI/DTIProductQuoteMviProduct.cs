using System.Collections.Generic;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// One quoted product with its prices, tax statuses, instalments and optional cover. The two
    /// excess lists start empty, and the single options stay null until assigned.
    /// </summary>
    public class DTIProductQuoteMviProduct
    {
        #region Member Variables

        private string _productName;
        private string _productDescription;
        private decimal _saleAmount;
        private TaxStatusEnum _saleTaxStatusEnum;
        private decimal _buyAmount;
        private TaxStatusEnum _buyTaxStatusEnum;
        private decimal _installmentFirst;
        private decimal _installmentSubsequent;
        private decimal _standardExcess;
        private bool _isImmobilizerRequired;
        private ProductQuoteOption _roadsideAssistance;
        private ProductQuoteOption _windscreenCover;
        private ProductQuoteOption _allowNamedDriversOnly;
        private ProductQuoteOption _excludeDriversUnder25;
        private ProductQuoteOption _noClaimsBonusProtection;
        private List<ProductQuoteOptionExcess> _voluntaryExcesses;
        private List<ProductQuoteOptionExcess> _rentalCarExcesses;

        #endregion

        public DTIProductQuoteMviProduct()
        {
            // Starts both excess lists empty so callers can add to or loop over them without a
            // null check.
            VoluntaryExcesses = new List<ProductQuoteOptionExcess>();
            RentalCarExcesses = new List<ProductQuoteOptionExcess>();
        }

        #region Public Properties

        /// <summary>
        /// General product name
        /// </summary>
        public string ProductName
        {
            get { return _productName; }
            set { _productName = value; }
        }

        /// <summary>
        /// Short description of the product for the quote
        /// </summary>
        public string ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }

        /// <summary>
        /// The amount the customer pays
        /// </summary>
        public decimal SaleAmount
        {
            // Read together with SaleTaxStatusEnum to know whether this amount includes tax.
            get { return _saleAmount; }
            set { _saleAmount = value; }
        }

        /// <summary>
        /// Tax status for the amount the customer pays
        /// </summary>
        public TaxStatusEnum SaleTaxStatusEnum
        {
            get { return _saleTaxStatusEnum; }
            set { _saleTaxStatusEnum = value; }
        }

        /// <summary>
        /// The amount the broker is charged by the insurer
        /// </summary>
        public decimal BuyAmount
        {
            // Read together with BuyTaxStatusEnum; it is separate from the sale amount, so the gap
            // between the two is kept apart from the customer's price.
            get { return _buyAmount; }
            set { _buyAmount = value; }
        }

        /// <summary>
        /// Tax status for the amount the broker is charged by the insurer
        /// </summary>
        public TaxStatusEnum BuyTaxStatusEnum
        {
            get { return _buyTaxStatusEnum; }
            set { _buyTaxStatusEnum = value; }
        }

        /// <summary>
        /// The value of the first installment if direct debit is selected as a payment method
        /// </summary>
        public decimal InstallmentFirst
        {
            // The first instalment is kept apart from later ones, so the two values can differ.
            get { return _installmentFirst; }
            set { _installmentFirst = value; }
        }

        /// <summary>
        /// The value of the subsequent installments if direct debit is selected as a payment method
        /// </summary>
        public decimal InstallmentSubsequent
        {
            get { return _installmentSubsequent; }
            set { _installmentSubsequent = value; }
        }

        /// <summary>
        /// The standard excess on this product
        /// </summary>
        public decimal StandardExcess
        {
            get { return _standardExcess; }
            set { _standardExcess = value; }
        }

        /// <summary>
        /// Defaults to false when the quote does not set it.
        /// </summary>
        public bool IsImmobilizerRequired
        {
            get { return _isImmobilizerRequired; }
            set { _isImmobilizerRequired = value; }
        }

        /// <summary>
        /// Options for roadside assistance cover
        /// </summary>
        public ProductQuoteOption RoadsideAssistance
        {
            get { return _roadsideAssistance; }
            set { _roadsideAssistance = value; }
        }

        /// <summary>
        /// Options for windscreen cover
        /// </summary>
        public ProductQuoteOption WindscreenCover
        {
            get { return _windscreenCover; }
            set { _windscreenCover = value; }
        }

        /// <summary>
        /// Option for allowing named drivers only
        /// </summary>
        public ProductQuoteOption AllowNamedDriversOnly
        {
            get { return _allowNamedDriversOnly; }
            set { _allowNamedDriversOnly = value; }
        }

        /// <summary>
        /// Like the other options, null means the option was not offered, not that it costs zero.
        /// </summary>
        public ProductQuoteOption ExcludeDriversUnder25
        {
            get { return _excludeDriversUnder25; }
            set { _excludeDriversUnder25 = value; }
        }

        /// <summary>
        /// Options for no claims bonus protection
        /// </summary>
        public ProductQuoteOption NoClaimsBonusProtection
        {
            get { return _noClaimsBonusProtection; }
            set { _noClaimsBonusProtection = value; }
        }

        /// <summary>
        /// Options for voluntary excess
        /// </summary>
        public List<ProductQuoteOptionExcess> VoluntaryExcesses
        {
            get { return _voluntaryExcesses; }
            set { _voluntaryExcesses = value; }
        }

        /// <summary>
        /// Options for rental car excess
        /// </summary>
        public List<ProductQuoteOptionExcess> RentalCarExcesses
        {
            get { return _rentalCarExcesses; }
            set { _rentalCarExcesses = value; }
        }

        #endregion      

    }

    /// <summary>
    /// A single priced option; Value defaults to 0 when unset.
    /// </summary>
    public class ProductQuoteOption
    {
        #region Member Variables
        private decimal _value;
        #endregion

        #region Public Properties
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds the excess amount that goes with this option's Value, so each list entry pairs a price
    /// with an excess.
    /// </summary>
    public class ProductQuoteOptionExcess : ProductQuoteOption
    {
        #region Member Variables
        private decimal _excess;
        #endregion

        #region Public Properties

        public decimal Excess
        {
            get { return _excess; }
            set { _excess = value; }
        }

        #endregion
    }

}
