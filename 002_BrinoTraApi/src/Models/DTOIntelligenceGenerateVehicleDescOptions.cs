/*
 * Carries options for a vehicle description request as JSON: a short-form flag, a maximum length
 * and an operation code. Operation can be set through the constructor or by JSON reading, but not
 * afterwards by other code.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOIntelligenceGenerateVehicleDescOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceGenerateVehicleDescOptions class.
        /// </summary>
        public DTOIntelligenceGenerateVehicleDescOptions() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceGenerateVehicleDescOptions class.
        /// </summary>
        public DTOIntelligenceGenerateVehicleDescOptions(bool? shortDesc = default(bool?), int? maxCharacterLength = default(int?), int? operation = default(int?))
        {
            // An omitted argument stays null, so a request can leave out the short flag or length
            // limit entirely.
            ShortDesc = shortDesc;
            MaxCharacterLength = maxCharacterLength;
            Operation = operation;
        }

        [JsonProperty(PropertyName = "shortDesc")]
        public bool? ShortDesc { get; set; }

        [JsonProperty(PropertyName = "maxCharacterLength")]
        public int? MaxCharacterLength { get; set; }

        /// <summary>
        /// The private setter blocks assignment outside the class. JsonProperty still lets Json.NET
        /// set it from incoming JSON.
        /// </summary>
        [JsonProperty(PropertyName = "operation")]
        public int? Operation { get; private set; }

    }
}
