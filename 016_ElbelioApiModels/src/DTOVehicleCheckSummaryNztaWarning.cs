/*
 * Holds one warning as a code and message pair bound to the warningCode and warningMessage JSON
 * keys. These keys differ from DTOVehicleCheckSummaryWarning's code and message, so neither type
 * reads the other's JSON.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckSummaryNztaWarning
    {
        public DTOVehicleCheckSummaryNztaWarning()
        {
        }

        public DTOVehicleCheckSummaryNztaWarning(string warningCode = default(string), string warningMessage = default(string))
        {
            WarningCode = warningCode;
            WarningMessage = warningMessage;
        }

        [JsonProperty(PropertyName = "warningCode")]
        public string WarningCode { get; set; }

        [JsonProperty(PropertyName = "warningMessage")]
        public string WarningMessage { get; set; }
    }
}
