/*
 * Holds one message attached to a vehicle check summary: its type, code and description, read as
 * plain strings from the JSON keys named in the JsonProperty attributes.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckSummaryMessage
    {
        public DTOVehicleCheckSummaryMessage()
        {
        }

        public DTOVehicleCheckSummaryMessage(string type = default(string), string code = default(string), string description = default(string))
        {
            Type = type;
            Code = code;
            Description = description;
        }

        /// <summary>
        /// Type and Code are plain strings, so matching them under ordinal comparison is
        /// case-sensitive.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
