using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Country details
    /// </summary>
    public class Country
    {
        /// <summary>
        /// Initializes a new instance of the Country class.
        /// </summary>
        public Country()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Country class.
        /// </summary>
        public Country(int? countryID = default(int?), string countryName = default(string))
        {
            // Both values may stay null; nothing here requires an id or a name.
            CountryID = countryID;
            // No check ties this name to the id; the pair is stored as received.
            CountryName = countryName;
        }

        /// <summary>
        /// Country id
        /// </summary>
        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        /// <summary>
        /// Country name
        /// </summary>
        [JsonProperty(PropertyName = "countryName")]
        public string CountryName { get; set; }

    }
}
