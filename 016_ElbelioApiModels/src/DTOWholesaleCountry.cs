using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Country entry used by DTOWholesaleAccountResult.CountryID.
    /// </summary>
    public class DTOWholesaleCountry
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleCountry class.
        /// </summary>
        public DTOWholesaleCountry() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleCountry class.
        /// </summary>
        public DTOWholesaleCountry(int? countryID = default(int?), string countryName = default(string))
        {
            // Either argument may be null.
            CountryID = countryID;
            CountryName = countryName;
        }

        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        [JsonProperty(PropertyName = "countryName")]
        public string CountryName { get; set; }
    }
}
