/*
 * Pairs a vehicle entity with DTOIntelligenceGenerateVehicleDescOptions as one JSON body under
 * "entity" and "options". The keys match the other request class, so only the options type decides
 * which option fields are read.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOIntelligenceRequestDTOIntelligenceVehicleDTOIntelligenceGenerateVehicleDescOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOIntelligenceGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOIntelligenceGenerateVehicleDescOptions() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOIntelligenceGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOIntelligenceGenerateVehicleDescOptions(DTOIntelligenceVehicle entity = default(DTOIntelligenceVehicle), DTOIntelligenceGenerateVehicleDescOptions options = default(DTOIntelligenceGenerateVehicleDescOptions))
        {
            // The entity and options are stored as the references given. Neither is checked for
            // null.
            Entity = entity;
            Options = options;
        }

        [JsonProperty(PropertyName = "entity")]
        public DTOIntelligenceVehicle Entity { get; set; }

        /// <summary>
        /// With this options type, incoming JSON fills ShortDesc, MaxCharacterLength and Operation.
        /// A returnRequest field would have no property to land in.
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public DTOIntelligenceGenerateVehicleDescOptions Options { get; set; }

    }
}
