using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Detail for Mechanical Breakdown Insurance
    /// </summary>
    public partial class DTOInsuranceDetailMbi
    {
        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailMbi class.
        /// </summary>
        public DTOInsuranceDetailMbi()
        {
            // CustomInit is a partial method with no body in these files, so the compiler drops
            // this call unless another part of the class defines it; defaults set there apply to
            // both constructors.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOInsuranceDetailMbi class.
        /// </summary>
        public DTOInsuranceDetailMbi(double? excess = default(double?), string productCategory = default(string), string productName = default(string), string provider = default(string), double? cost = default(double?), string productCode = default(string), string productOption = default(string), int? term = default(int?), bool? isDorsaFenProvider = default(bool?), string taxStatus = default(string), double? benefitAmount = default(double?))
        {
            // Every argument defaults to null, so leaving one out leaves that property null, and
            // Json.NET then writes it as an explicit null unless the serializer settings ignore
            // nulls.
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
            // CustomInit runs after all assignments, so any defaults it sets overwrite the values
            // passed in.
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
