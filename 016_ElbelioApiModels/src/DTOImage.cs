using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the Image and Image Type 
    /// </summary>
    public class DTOImage
    {
        /// <summary>
        /// Json.NET uses this constructor when reading. It leaves Data, Type and Modified null
        /// until the JSON supplies them.
        /// </summary>
        public DTOImage() { }

        /// <summary>
        /// Data and Type are stored as given, with no check that one matches the other. Modified
        /// stays null unless passed, which is distinct from false.
        /// </summary>
        public DTOImage(string data = default(string), string type = default(string), bool? modified = default(bool?))
        {
            Data = data;
            Type = type;
            Modified = modified;
        }

        /// <summary>
        /// Gets or sets data.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public string Data { get; set; }

        /// <summary>
        /// Gets or sets type.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets modified.
        /// </summary>
        [JsonProperty(PropertyName = "modified")]
        public bool? Modified { get; set; }
    }
}
