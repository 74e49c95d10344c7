/*
 * Holds a stocktake report summary: a nullable vehicle count plus two untyped chart payloads. All
 * three are mapped to camelCase JSON keys for Json.NET, which fills them through the parameterless
 * constructor and setters.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOReportStocktake
    {
        public DTOReportStocktake()
        {
        }

        public DTOReportStocktake(
            int? totalVehicles = default(int?),
            object graphDataVehicleStatus = default(object),
            object graphDataVehicleStatusSummary = default(object)
            )
        {
            TotalVehicles = totalVehicles;
            // Both payloads are typed object, so after deserialization they hold whatever JSON
            // shape was sent and must be checked before use.
            GraphDataVehicleStatus = graphDataVehicleStatus;
            GraphDataVehicleStatusSummary = graphDataVehicleStatusSummary;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "totalVehicles")]
        public int? TotalVehicles { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphDataVehicleStatus")]
        public object GraphDataVehicleStatus { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "graphDataVehicleStatusSummary")]
        public object GraphDataVehicleStatusSummary { get; set; }
    }
}
