using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Detail for Payment Protection Insurance
    /// </summary>
    public partial class DTOInsuranceDetailPpi
    {
        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailPpi class.
        /// </summary>
        public DTOInsuranceDetailPpi()
        {
            // CustomInit only has an effect if another part of this partial class implements it;
            // the parameterless constructor is also the one Json.NET uses when reading.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailPpi class.
        /// </summary>
        public DTOInsuranceDetailPpi(string productCategory = default(string), string productName = default(string), string provider = default(string), double? cost = default(double?), string productCode = default(string), string productOption = default(string), int? term = default(int?), bool? isDorsaFenProvider = default(bool?), string taxStatus = default(string), double? benefitAmount = default(double?))
        {
            // Unlike the breakdown and motor details, this shape has no excess field, so code that
            // handles all three detail types cannot read Excess from this one.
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
            // CustomInit runs after the assignments, so defaults it sets replace the passed
            // values.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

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
