/*
 * Pairs a nullable bool value with a label, so null, true and false are three distinct states on
 * the wire.
 */
using System;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    /// <summary>
    /// Tuple with bool value, label
    /// </summary>
    public class DTOAttributeBool
    {
        public DTOAttributeBool() { }

        /// <summary>
        /// Takes value before label, the reverse of DTOAttributeInt.
        /// </summary>
        public DTOAttributeBool(bool? value = null, string label = null)
        {
            Value = value;
            Label = label;
        }

        [JsonProperty(PropertyName = "value")]
        public bool? Value { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }
    }
}
