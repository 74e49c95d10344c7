namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Tax status lookup, with a numeric code beside its name and reference.
    /// </summary>
    public class DTOTaxStatus
    {
        /// <summary>
        /// Initializes a new instance of the DTOTaxStatus class.
        /// </summary>
        public DTOTaxStatus()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOTaxStatus class.
        /// </summary>
        public DTOTaxStatus(System.Guid? id = default(System.Guid?), int? taxStatusEnum = default(int?), string name = default(string), string reference = default(string))
        {
            Id = id;
            // The number is kept as an int and not mapped to any C# enum, so new server values are
            // accepted unchanged.
            TaxStatusEnum = taxStatusEnum;
            Name = name;
            Reference = reference;
        }

        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        [JsonProperty(PropertyName = "taxStatusEnum")]
        public int? TaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

    }
}
