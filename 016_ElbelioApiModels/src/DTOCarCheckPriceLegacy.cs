using System.Linq;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    /// <summary>
    /// Should be the output from the CarCheck API, except that CarCheck is returning a string instead of an int or
    /// double for CodeEnum and Price respectively. Once This is resolved, the price and codeEnum types can be updated.
    /// </summary>
    public class DTOCarCheckPriceLegacy
    {
        /// <summary>
        /// Parameterless constructor used by the deserializer.
        /// </summary>
        public DTOCarCheckPriceLegacy() { }

        public DTOCarCheckPriceLegacy(string code = null, string name = null, string description = null, string price = null)
        {
            Code = code;
            Name = name;
            Description = description;
            Price = price;
        }

        /// <summary>
        /// Has no CodeEnum field, so numeric codes must be derived from Code if they are needed.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// String because the source sends text, so callers must parse it; a value such as "12.50"
        /// needs culture-invariant parsing.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public string Price { get; set; }
    }
}
