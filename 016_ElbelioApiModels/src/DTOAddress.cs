using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// The address details
    /// </summary>
    public class DTOAddress
    {
        /// <summary>
        /// Initializes a new instance of the DTOAddress class.
        /// </summary>
        public DTOAddress()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOAddress class.
        /// </summary>
        public DTOAddress(string streetNumber = default(string), string street = default(string), string locality = default(string), string city = default(string), string region = default(string), string postcode = default(string), string meshblock = default(string), double? lon = default(double?), double? lat = default(double?), string formatted = default(string))
        {
            // JSON names here are lower-case and snake_case ("street_number"), unlike the
            // camelCase names in the account records. Keep each attribute's exact spelling.
            StreetNumber = streetNumber;
            Street = street;
            Locality = locality;
            City = city;
            Region = region;
            Postcode = postcode;
            Meshblock = meshblock;
            // Lon and Lat are nullable doubles. A missing coordinate stays null rather than
            // becoming 0, which would be a real position.
            Lon = lon;
            Lat = lat;
            // Formatted is a separate field from the service and is not built from the parts
            // above.
            Formatted = formatted;
        }

        /// <summary>
        /// Address number
        /// </summary>
        [JsonProperty(PropertyName = "street_number")]
        public string StreetNumber { get; set; }

        /// <summary>
        /// Street name
        /// </summary>
        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        /// <summary>
        /// Locality
        /// </summary>
        [JsonProperty(PropertyName = "locality")]
        public string Locality { get; set; }

        /// <summary>
        /// City
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Region
        /// </summary>
        [JsonProperty(PropertyName = "region")]
        public string Region { get; set; }

        /// <summary>
        /// Postcode
        /// </summary>
        [JsonProperty(PropertyName = "postcode")]
        public string Postcode { get; set; }

        /// <summary>
        /// Meshblock
        /// </summary>
        [JsonProperty(PropertyName = "meshblock")]
        public string Meshblock { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        [JsonProperty(PropertyName = "lon")]
        public double? Lon { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        [JsonProperty(PropertyName = "lat")]
        public double? Lat { get; set; }

        /// <summary>
        /// Formatted address
        /// </summary>
        [JsonProperty(PropertyName = "formatted")]
        public string Formatted { get; set; }

    }
}
