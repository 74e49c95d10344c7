using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A product
    /// </summary>
    public partial class DTOInsuranceProduct
    {
        /// <summary>
        /// Initializes a new instance of the DTOInsuranceProduct class.
        /// </summary>
        public DTOInsuranceProduct()
        {
            // This is the constructor Json.NET uses when it reads a response, so properties
            // missing from the JSON stay null unless CustomInit sets them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOInsuranceProduct class.
        /// </summary>
        public DTOInsuranceProduct(System.Guid? id = default(System.Guid?), string providerName = default(string), string productType = default(string), string productName = default(string), string productCode = default(string), string productOption = default(string), int? excess = default(int?), int? term = default(int?), string termDisplay = default(string), bool? isDorsaFenProvider = default(bool?), double? retailAmountInclusive = default(double?), double? retailTaxAmount = default(double?), double? benefitAmount = default(double?), string productDisplayName = default(string), bool? requiresUnderwriting = default(bool?), double? retailRateInclusive = default(double?), double? retailTaxRate = default(double?), bool? isQuotable = default(bool?), int? claimLimit = default(int?))
        {
            // All parameters are optional and nullable; a product built with no arguments has a
            // null Id, so code that keys products by Id has to handle null.
            Id = id;
            ProviderName = providerName;
            ProductType = productType;
            ProductName = productName;
            ProductCode = productCode;
            ProductOption = productOption;
            // Excess is int? here while the detail types use double?, so copying a detail's excess
            // into a product truncates any fraction, for example 250.5 becomes 250 with an
            // explicit cast.
            Excess = excess;
            Term = term;
            TermDisplay = termDisplay;
            IsDorsaFenProvider = isDorsaFenProvider;
            // Inclusive amount and tax amount are separate fields and nothing here derives one
            // from the other or checks that they agree; the same holds for the inclusive rate and
            // tax rate.
            RetailAmountInclusive = retailAmountInclusive;
            RetailTaxAmount = retailTaxAmount;
            BenefitAmount = benefitAmount;
            ProductDisplayName = productDisplayName;
            RequiresUnderwriting = requiresUnderwriting;
            RetailRateInclusive = retailRateInclusive;
            RetailTaxRate = retailTaxRate;
            // IsQuotable and RequiresUnderwriting are nullable, so callers must decide themselves
            // whether null counts as true or false.
            IsQuotable = isQuotable;
            ClaimLimit = claimLimit;
            // CustomInit runs last, so anything it assigns overrides the arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets product id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets insurer name
        /// </summary>
        [JsonProperty(PropertyName = "providerName")]
        public string ProviderName { get; set; }

        /// <summary>
        /// Gets or sets product type
        /// </summary>
        [JsonProperty(PropertyName = "productType")]
        public string ProductType { get; set; }

        /// <summary>
        /// Gets or sets product name
        /// </summary>
        [JsonProperty(PropertyName = "productName")]
        public string ProductName { get; set; }

        /// <summary>
        /// Gets or sets code for the product
        /// </summary>
        [JsonProperty(PropertyName = "productCode")]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets product option
        /// </summary>
        [JsonProperty(PropertyName = "productOption")]
        public string ProductOption { get; set; }

        /// <summary>
        /// Gets or sets excess
        /// </summary>
        [JsonProperty(PropertyName = "excess")]
        public int? Excess { get; set; }

        /// <summary>
        /// Gets or sets term
        /// </summary>
        [JsonProperty(PropertyName = "term")]
        public int? Term { get; set; }

        /// <summary>
        /// Gets or sets term display
        /// </summary>
        [JsonProperty(PropertyName = "termDisplay")]
        public string TermDisplay { get; set; }

        /// <summary>
        /// Gets or sets Is DorsaFen Provider
        /// </summary>
        [JsonProperty(PropertyName = "isDorsaFenProvider")]
        public bool? IsDorsaFenProvider { get; set; }

        /// <summary>
        /// Gets or sets retail amount inclusive
        /// </summary>
        [JsonProperty(PropertyName = "retailAmountInclusive")]
        public double? RetailAmountInclusive { get; set; }

        /// <summary>
        /// Gets or sets retail tax amount
        /// </summary>
        [JsonProperty(PropertyName = "retailTaxAmount")]
        public double? RetailTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets benefit amount
        /// </summary>
        [JsonProperty(PropertyName = "benefitAmount")]
        public double? BenefitAmount { get; set; }

        /// <summary>
        /// Gets or sets product display name
        /// </summary>
        [JsonProperty(PropertyName = "productDisplayName")]
        public string ProductDisplayName { get; set; }

        /// <summary>
        /// Gets or sets requires underwriting
        /// </summary>
        [JsonProperty(PropertyName = "requiresUnderwriting")]
        public bool? RequiresUnderwriting { get; set; }

        /// <summary>
        /// Gets or sets retail rate inclusive
        /// </summary>
        [JsonProperty(PropertyName = "retailRateInclusive")]
        public double? RetailRateInclusive { get; set; }

        /// <summary>
        /// Gets or sets retail tax rate
        /// </summary>
        [JsonProperty(PropertyName = "retailTaxRate")]
        public double? RetailTaxRate { get; set; }

        /// <summary>
        /// Gets or sets is quotable
        /// </summary>
        [JsonProperty(PropertyName = "isQuotable")]
        public bool? IsQuotable { get; set; }

        /// <summary>
        /// Gets or sets claim limit
        /// </summary>
        [JsonProperty(PropertyName = "claimLimit")]
        public int? ClaimLimit { get; set; }

    }
}
