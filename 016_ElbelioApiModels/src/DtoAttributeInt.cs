/*
 * Pairs a label with a nullable int value, which is null when the key is missing.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOAttributeInt
    {
        public DTOAttributeInt() { }

        /// <summary>
        /// Takes label first, the reverse of the bool and string variants, so positional calls must
        /// follow this order.
        /// </summary>
        public DTOAttributeInt(string label = null, int? value = null)
        {
            Label = label;
            Value = value;
        }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "value")]
        public int? Value { get; set; }
    }
}
