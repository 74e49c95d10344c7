/*
 * Describes one insurance product: provider, type, name, code and option text, whole-number
 * excess, term and claim limit, and retail amounts, rates and tax as decimals.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.Insurance
{
    public class DTOInsuranceProduct
    {
        public string ProviderName
        {
            get; set;
        }

        public string ProductType
        {
            get; set;
        }

        public string ProductName
        {
            get; set;
        }

        public string ProductCode
        {
            get; set;
        }

        public string ProductOption
        {
            get; set;
        }

        public int Excess
        {
            get; set;
        }

        public int Term
        {
            get; set;
        }

        public bool IsDorsaFenProvider
        {
            get; set;
        }

        /// <summary>
        /// Amounts and rates are stored side by side; no code here derives tax from the inclusive
        /// figure, so the sender must keep them consistent.
        /// </summary>
        public decimal RetailAmountInclusive
        {
            get; set;
        }

        public decimal RetailTaxAmount
        {
            get; set;
        }

        public decimal BenefitAmount
        {
            get; set;
        }

        public string ProductDisplayName
        {
            get; set;
        }

        public decimal RetailRateInclusive
        {
            get; set;
        }

        public decimal RetailTaxRate
        {
            get; set;
        }

        /// <summary>
        /// Defaults to false, so a product is not quotable unless flagged.
        /// </summary>
        public bool IsQuotable
        {
            get; set;
        }

        public int ClaimLimit
        {
            get; set;
        }
    }
}
