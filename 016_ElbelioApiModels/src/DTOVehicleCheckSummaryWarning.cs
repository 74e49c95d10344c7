/*
 * Holds one warning as a code and message pair bound to the code and message JSON keys; both are
 * plain strings and are null when their keys are absent.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckSummaryWarning
    {
        public DTOVehicleCheckSummaryWarning()
        {
        }

        public DTOVehicleCheckSummaryWarning(string code = default(string), string message = default(string))
        {
            Code = code;
            Message = message;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
