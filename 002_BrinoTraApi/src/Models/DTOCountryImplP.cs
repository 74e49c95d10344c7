namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;

    public partial class DTOCountry
    {
        /// <summary>
        /// Initializes a new instance of the DTOCountry class.
        /// </summary>
        public DTOCountry()
        {
          // Newtonsoft.Json creates countries through this constructor. A missing countryID stays
          // null, not 0.
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOCountry class.
        /// </summary>
        public DTOCountry(int? countryID = default(int?), string countryName = default(string))
        {
            CountryID = countryID;
            CountryName = countryName;
            CustomInit();
        }

        /// <summary>
        /// Partial method that is called within the constructore so the
        /// class can be easily inherited and customized.
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The JSON names must match the service. A changed string leaves that field unset.
        /// </summary>
        [JsonProperty(PropertyName = "countryID")]
        public int? CountryID { get; set; }

        [JsonProperty(PropertyName = "countryName")]
        public string CountryName { get; set; }
    }
}
