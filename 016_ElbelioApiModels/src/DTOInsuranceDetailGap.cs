using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the (vehicle description) InsuranceDetail for the GAP (Gap via MPL) Insurance
    /// </summary>
    public class DTOInsuranceDetailGap
    {
        /// <summary>
        /// Json.NET uses this constructor when reading. Every product field, including
        /// InsuranceProvider, starts null.
        /// </summary>
        public DTOInsuranceDetailGap() { }

        /// <summary>
        /// Unlike the Cci and Lpi classes, this one takes insuranceProvider first. A positional
        /// call copied from those classes would therefore shift every argument by one position,
        /// putting productCategory into InsuranceProvider.
        /// </summary>
        public DTOInsuranceDetailGap(string insuranceProvider = default(string), string productCategory = default(string), string productName = default(string), string provider = default(string), double? cost = default(double?), string productCode = default(string), string productOption = default(string), int? term = default(int?), bool? isDorsaFenProvider = default(bool?), string taxStatus = default(string), double? benefitAmount = default(double?))
        {
            // InsuranceProvider and Provider map to two separate JSON fields, insuranceProvider
            // and provider. This class neither fills one from the other nor requires them to
            // match.
            InsuranceProvider = insuranceProvider;
            ProductCategory = productCategory;
            ProductName = productName;
            Provider = provider;
            // Cost and BenefitAmount are nullable doubles, so null means no figure was sent.
            // Nothing here checks that cost and benefit relate to each other.
            Cost = cost;
            ProductCode = productCode;
            ProductOption = productOption;
            Term = term;
            // A null IsDorsaFenProvider means the service did not say. Treating null as
            // false must be a deliberate choice by the caller.
            IsDorsaFenProvider = isDorsaFenProvider;
            TaxStatus = taxStatus;
            BenefitAmount = benefitAmount;
        }

        /// <summary>
        /// Gets or sets the insuranceProvider.
        /// </summary>
        [JsonProperty(PropertyName = "insuranceProvider")]
        public string InsuranceProvider { get; set; }

        /// <summary>
        /// Gets or sets productCategory.
        /// </summary>
        [JsonProperty(PropertyName = "productCategory")]
        public string ProductCategory { get; set; }

        /// <summary>
        /// Gets or sets productName.
        /// </summary>
        [JsonProperty(PropertyName = "productName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets provider.
        /// </summary>
        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }

        /// <summary>
        /// Gets or sets cost.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets productCode.
        /// </summary>
        [JsonProperty(PropertyName = "productCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets productOption.
        /// </summary>
        [JsonProperty(PropertyName = "productOption")]
        public string ProductOption { get; set; }

        /// <summary>
        /// Gets or sets term.
        /// </summary>
        [JsonProperty(PropertyName = "term")]
        public int? Term { get; set; }

        /// <summary>
        /// Gets or sets isDorsaFenProvider.
        /// </summary>
        [JsonProperty(PropertyName = "isDorsaFenProvider")]
        public bool? IsDorsaFenProvider { get; set; }

        /// <summary>
        /// Gets or sets taxStatus.
        /// </summary>
        [JsonProperty(PropertyName = "taxStatus")]
        public string TaxStatus { get; set; }

        /// <summary>
        /// Gets or sets benefitAmount.
        /// </summary>
        [JsonProperty(PropertyName = "benefitAmount")]
        public double? BenefitAmount { get; set; }


    }
}
