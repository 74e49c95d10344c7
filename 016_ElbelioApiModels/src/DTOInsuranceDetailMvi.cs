using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Detail for Motor Vehicle Insurance
    /// </summary>
    public partial class DTOInsuranceDetailMvi
    {
        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailMvi class.
        /// </summary>
        public DTOInsuranceDetailMvi()
        {
            // Same as the breakdown detail: CustomInit only has an effect if another part of this
            // partial class implements it.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailMvi class.
        /// </summary>
        public DTOInsuranceDetailMvi(double? excess = default(double?), string productCategory = default(string), string productName = default(string), string provider = default(string), double? cost = default(double?), string productCode = default(string), string productOption = default(string), int? term = default(int?), bool? isDorsaFenProvider = default(bool?), string taxStatus = default(string), double? benefitAmount = default(double?))
        {
            // The parameter list and JSON names match the breakdown detail field for field, so the
            // two shapes serialize alike; a change to one that should apply to both has to be made
            // in both.
            Excess = excess;
            ProductCategory = productCategory;
            ProductName = productName;
            Provider = provider;
            Cost = cost;
            ProductCode = productCode;
            ProductOption = productOption;
            Term = term;
            IsDorsaFenProvider = isDorsaFenProvider;
            TaxStatus = taxStatus;
            BenefitAmount = benefitAmount;
            // CustomInit runs last, so anything it assigns wins over the constructor arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets excess
        /// </summary>
        [JsonProperty(PropertyName = "excess")]
        public double? Excess { get; set; }

        /// <summary>
        /// Gets or sets productCategory
        /// </summary>
        [JsonProperty(PropertyName = "productCategory")]
        public string ProductCategory { get; set; }

        /// <summary>
        /// Gets or sets productName
        /// </summary>
        [JsonProperty(PropertyName = "productName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets provider
        /// </summary>
        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }

        /// <summary>
        /// Gets or sets cost
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets productCode
        /// </summary>
        [JsonProperty(PropertyName = "productCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets productOption
        /// </summary>
        [JsonProperty(PropertyName = "productOption")]
        public string ProductOption { get; set; }

        /// <summary>
        /// Gets or sets term
        /// </summary>
        [JsonProperty(PropertyName = "term")]
        public int? Term { get; set; }

        /// <summary>
        /// Gets or sets isDorsaFenProvider
        /// </summary>
        [JsonProperty(PropertyName = "isDorsaFenProvider")]
        public bool? IsDorsaFenProvider { get; set; }

        /// <summary>
        /// Gets or sets taxStatus
        /// </summary>
        [JsonProperty(PropertyName = "taxStatus")]
        public string TaxStatus { get; set; }

        /// <summary>
        /// Gets or sets benefitAmount
        /// </summary>
        [JsonProperty(PropertyName = "benefitAmount")]
        public double? BenefitAmount { get; set; }

    }
}
