/*
 * Holds one company autocomplete entry as JSON with an id, a name and an nzbn value, all strings.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOCompanyAutocomplete
    {
        public DTOCompanyAutocomplete() { }

        public DTOCompanyAutocomplete(string id = null, string name = null, string nzbn = null)
        {
            Id = id;
            Name = name;
            Nzbn = nzbn;
        }

        /// <summary>
        /// Id is a string rather than a Guid or number, so any identifier text passes through
        /// unparsed.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "nzbn")]
        public string Nzbn { get; set; }
    }
}
