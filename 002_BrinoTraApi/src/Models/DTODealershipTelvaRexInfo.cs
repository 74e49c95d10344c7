/*
 * Carries the TelvaRex identity and publishing details for one dealership. It is nested inside
 * DTODealershipSettings as TelvaRexInfo. Newtonsoft.Json fills the plain strings, the nullable
 * flag and the list of badge URLs by their JsonProperty names.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTODealershipTelvaRexInfo
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipTelvaRexInfo class.
        /// </summary>
        public DTODealershipTelvaRexInfo()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealershipTelvaRexInfo class.
        /// </summary>
        public DTODealershipTelvaRexInfo(string dealershipCode = default(string), string dealershipPublicId = default(string), bool? isRatingPublished = default(bool?), string parentPublicId = default(string), IList<string> badgeUrls = default(IList<string>), string dealershipReviewUrl = default(string))
        {
            DealershipCode = dealershipCode;
            DealershipPublicId = dealershipPublicId;
            IsRatingPublished = isRatingPublished;
            ParentPublicId = parentPublicId;
            // The caller's list is stored by reference rather than copied, so later changes to
            // that list also appear here.
            BadgeUrls = badgeUrls;
            DealershipReviewUrl = dealershipReviewUrl;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "dealershipCode")]
        public string DealershipCode { get; set; }

        [JsonProperty(PropertyName = "dealershipPublicId")]
        public string DealershipPublicId { get; set; }

        [JsonProperty(PropertyName = "isRatingPublished")]
        public bool? IsRatingPublished { get; set; }

        [JsonProperty(PropertyName = "parentPublicId")]
        public string ParentPublicId { get; set; }

        /// <summary>
        /// This is null when the payload omits badgeUrls, so check it before iterating. When the
        /// payload does include it, Newtonsoft.Json creates a new list.
        /// </summary>
        [JsonProperty(PropertyName = "badgeUrls")]
        public IList<string> BadgeUrls { get; set; }

        [JsonProperty(PropertyName = "dealershipReviewUrl")]
        public string DealershipReviewUrl { get; set; }

    }
}
