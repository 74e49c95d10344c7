using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the (vehicle description) InsuranceDetail for the LPI via MPL Insurance 
    /// </summary>
    public class DTOInsuranceDetailLpi
    {
        /// <summary>
        /// Json.NET uses this constructor when reading. Every product field starts null.
        /// </summary>
        public DTOInsuranceDetailLpi() { }

        /// <summary>
        /// The parameter list has the same order and types as the Cci class, so the two can be
        /// built with identical positional calls. Changing one without the other breaks that match.
        /// </summary>
        public DTOInsuranceDetailLpi(string productCategory = default(string), string productName = default(string), string provider = default(string), double? cost = default(double?), string productCode = default(string), string productOption = default(string), int? term = default(int?), bool? isDorsaFenProvider = default(bool?), string taxStatus = default(string), double? benefitAmount = default(double?))
        {
            ProductCategory = productCategory;
            ProductName = productName;
            Provider = provider;
            // Cost and BenefitAmount are nullable doubles, so null means absent, not zero. Double
            // arithmetic on money can leave small fractional errors, for example 0.1 + 0.2
            // evaluates to 0.30000000000000004.
            Cost = cost;
            ProductCode = productCode;
            ProductOption = productOption;
            // Term is passed through unchanged, with no range check.
            Term = term;
            // IsDorsaFenProvider is nullable, so a missing value is null rather than false.
            // Compare it against true explicitly.
            IsDorsaFenProvider = isDorsaFenProvider;
            TaxStatus = taxStatus;
            BenefitAmount = benefitAmount;
        }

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
