/*
 * Dealer profile holding trading name, vehicle limit, a rate card and product list.
 */
using System.Collections.Generic;
using PribeLia.Sdk.Product;

namespace PribeLia.Sdk.Dealer
{
    public class DODealerDetails
    {
        //trading name
        public string TradingName { get; set; }

        //vehicle limit
        public int VehicleLimit { get; set; }

        //package
        public DORateCard RateCard { get; set; }

        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<DOProduct> Products { get; set; }
    }
}
