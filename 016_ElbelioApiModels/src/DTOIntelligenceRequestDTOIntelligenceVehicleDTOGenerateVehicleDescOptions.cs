using Microsoft.Rest;
using Newtonsoft.Json;
using System.Linq;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Request for a Vehicle Description Response from Intelligence API
    /// </summary>
    public partial class DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions()
        {
            // CustomInit only has an effect if another part of this partial class implements it;
            // Entity and Options stay null otherwise.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions
        /// class.
        /// </summary>
        public DTOIntelligenceRequestDTOIntelligenceVehicleDTOGenerateVehicleDescOptions(DTOIntelligenceVehicle entity = default(DTOIntelligenceVehicle), DTOGenerateVehicleDescOptions options = default(DTOGenerateVehicleDescOptions))
        {
            // Both parts are optional; a request with a null Entity or Options is still
            // serialized, as explicit nulls unless the serializer settings ignore nulls.
            Entity = entity;
            Options = options;
            // CustomInit runs after the assignments, so it can fill in default options over a null
            // argument.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets vehicle object
        /// </summary>
        [JsonProperty(PropertyName = "entity")]
        public DTOIntelligenceVehicle Entity { get; set; }

        /// <summary>
        /// Gets or sets options
        /// </summary>
        [JsonProperty(PropertyName = "options")]
        public DTOGenerateVehicleDescOptions Options { get; set; }

    }
}
