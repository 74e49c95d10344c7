/*
 * Pairs a vehicle entity with DTOGenerateVehicleDescOptions as one JSON body under the keys
 * "entity" and "options". It has the same shape as the sibling class that takes
 * DTOIntelligenceGenerateVehicleDescOptions; the two differ only in the options type.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions(DTOIntelligenceVehicle entity = default(DTOIntelligenceVehicle), DTOGenerateVehicleDescOptions options = default(DTOGenerateVehicleDescOptions))
        {
            // Both references are stored as passed. Either may be null, and then its key is
            // written as null or absent, depending on serializer settings.
            Entity = entity;
            Options = options;
        }

        [JsonProperty(PropertyName = "entity")]
        public DTOIntelligenceVehicle Entity { get; set; }

        /// <summary>
        /// Because of this type, the options JSON is read into the MaxCharacterLength,
        /// ReturnRequest and Operation fields.
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public DTOGenerateVehicleDescOptions Options { get; set; }

    }
}
