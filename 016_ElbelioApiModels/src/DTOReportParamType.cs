/*
 * Describes one report parameter by a name and a type string, each mapped to a camelCase JSON key
 * for Json.NET; DTOReportSpec holds a list of these.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;

    public class DTOReportParamType
    {

        public DTOReportParamType()
        {
        }

        public DTOReportParamType(string name = default(string), string type = default(string))
        {
            Name = name;
            Type = type;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
}
