/*
 * Pairs a string value with a label; each is null when its key is absent.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOAttributeString
    {
        public DTOAttributeString() { }

        /// <summary>
        /// Value comes first here, as in DTOAttributeBool but not DTOAttributeInt.
        /// </summary>
        public DTOAttributeString(string value = null, string label = null)
        {
            Value = value;
            Label = label;
        }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }
    }
}
