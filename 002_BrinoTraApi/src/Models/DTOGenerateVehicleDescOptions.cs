namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Options for generating a vehicle description. A null value leaves that setting to the
    /// service.
    /// </summary>
    public class DTOGenerateVehicleDescOptions
    {
        /// <summary>
        /// Initializes a new instance of the DTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOGenerateVehicleDescOptions() { }

        /// <summary>
        /// Initializes a new instance of the DTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOGenerateVehicleDescOptions(int? maxCharacterLength = default(int?), bool? returnRequest = default(bool?), int? operation = default(int?))
        {
            MaxCharacterLength = maxCharacterLength;
            ReturnRequest = returnRequest;
            Operation = operation;
        }

        [JsonProperty(PropertyName = "maxCharacterLength")]
        public int? MaxCharacterLength { get; set; }

        [JsonProperty(PropertyName = "returnRequest")]
        public bool? ReturnRequest { get; set; }

        /// <summary>
        /// Operation has a private setter, so it can be set only by the constructor or by
        /// deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        public int? Operation { get; private set; }

    }
}
