/*
 * Holds one priced item as JSON: a numeric CodeEnum beside a string Code, plus name, description
 * and a nullable price.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOCarCheckPrice
    {
        public DTOCarCheckPrice() { }

        public DTOCarCheckPrice(int? codeEnum = null, string code = null, string name = null, string description = null, double? price = null)
        {
            CodeEnum = codeEnum;
            Code = code;
            Name = name;
            Description = description;
            Price = price;
        }

        /// <summary>
        /// CodeEnum and Code are independent fields. Neither is derived from the other, so callers
        /// that need both must set both.
        /// </summary>
        [JsonProperty(PropertyName = "codeEnum")]
        public int? CodeEnum { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }
    }
}
