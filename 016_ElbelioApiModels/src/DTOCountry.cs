using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Country
    /// </summary>
    public class DTOCountry
    {
        /// <summary>
        /// Initializes a new instance of the DTOCountry class.
        /// </summary>
        public DTOCountry()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOCountry class.
        /// </summary>
        /// <param name="countryId">Store country ID.</param>
        /// <param name="code">The country 3-letter code.</param>
        /// <param name="name">The country name.</param>
        public DTOCountry(System.Guid? countryId = default(System.Guid?), string code = default(string), string name = default(string), bool? isFrequentlyUsed = default(bool?))
        {
            // CountryId is a Guid. DTODealershipResult refers to countries by an int CountryID, so
            // the two cannot be used in place of each other.
            CountryId = countryId;
            Code = code;
            Name = name;
            IsFrequentlyUsed = isFrequentlyUsed;
        }

        /// <summary>
        /// Gets or sets store country ID.
        /// </summary>
        [JsonProperty(PropertyName = "countryId")]
        public System.Guid? CountryId { get; set; }

        /// <summary>
        /// Gets or sets the country 3-letter code.
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the country name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// This field is nullable, so a missing flag reads as null, not false.
        /// </summary>
        [JsonProperty(PropertyName = "isFrequentlyUsed")]
        public bool? IsFrequentlyUsed { get; set; }
    }
}
