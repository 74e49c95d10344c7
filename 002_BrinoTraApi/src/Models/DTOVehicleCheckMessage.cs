/*
 * Holds one message as three strings, each serialized under its camel-case JSON name. Both
 * constructors leave unset fields null, and no value is checked.
 */
using System;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckMessage
    {
        public DTOVehicleCheckMessage() { }

        public DTOVehicleCheckMessage(string type = null, string code = null, string description = null)
        {
            this.Type = type;
            this.Code = code;
            this.Description = description;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    }
}
