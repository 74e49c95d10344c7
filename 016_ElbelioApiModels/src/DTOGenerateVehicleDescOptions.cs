using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the (vehicle description) Options for the Generate Vehicle Desc properties 
    /// - mainly Operation and filter options 
    /// </summary>
    public class DTOGenerateVehicleDescOptions
    {
        /// <summary>
        /// This parameterless constructor is the one Json.NET uses for deserialization. It leaves
        /// all three options null.
        /// </summary>
        public DTOGenerateVehicleDescOptions() { }

        /// <summary>
        /// All three options are nullable, and a null is still written to the JSON as null when
        /// default serializer settings are used. Operation is a plain int with no range check here.
        /// </summary>
        public DTOGenerateVehicleDescOptions(int? maxCharacterLength = default(int?), bool? returnRequest = default(bool?), int? operation = default(int?))
        {
            MaxCharacterLength = maxCharacterLength;
            ReturnRequest = returnRequest;
            Operation = operation;
        }

        /// <summary>
        /// Gets or sets maxCharacterLength.
        /// </summary>
        [JsonProperty(PropertyName = "maxCharacterLength")]
        public int? MaxCharacterLength { get; set; }

        /// <summary>
        /// Gets or sets returnRequest.
        /// </summary>
        [JsonProperty(PropertyName = "returnRequest")]
        public bool? ReturnRequest { get; set; }

        /// <summary>
        /// Gets or sets operation.
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        public int? Operation { get; set; }


    }
}
