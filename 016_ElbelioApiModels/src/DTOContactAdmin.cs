namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContactAdmin
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactAdmin class.
        /// </summary>
        public DTOContactAdmin()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactAdmin class.
        /// </summary>
        public DTOContactAdmin(string marketingAllowed = default(string), string marketingLastDate = default(string), int? correspondFlags = default(int?), string correspondPref = default(string))
        {
            // MarketingAllowed and MarketingLastDate are strings here, whereas
            // DTOContactAdministration uses bool? and DateTime?, so values are not parsed or
            // checked.
            MarketingAllowed = marketingAllowed;
            MarketingLastDate = marketingLastDate;
            // CorrespondFlags is a plain int?; no meaning for its bits is defined in this class.
            CorrespondFlags = correspondFlags;
            CorrespondPref = correspondPref;
            // CustomInit runs after all four assignments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "marketingAllowed")]
        public string MarketingAllowed { get; set; }

        [JsonProperty(PropertyName = "marketingLastDate")]
        public string MarketingLastDate { get; set; }

        [JsonProperty(PropertyName = "correspondFlags")]
        public int? CorrespondFlags { get; set; }

        [JsonProperty(PropertyName = "correspondPref")]
        public string CorrespondPref { get; set; }

    }
}
