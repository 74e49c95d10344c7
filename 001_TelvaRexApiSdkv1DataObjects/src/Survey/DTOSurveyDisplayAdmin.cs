/*
 * Admin view of one survey. It extends DTOSurveyDisplay with dealership, staff, vehicle, comment
 * and contact details, featured statuses for four kinds of content, inbox-read flags, and the
 * total match count of the search that returned it. DTOSurveyResultAdmin builds on it.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveyDisplayAdmin : DTOSurveyDisplay
    {
        public Guid SurveyId { get; set; }
         
        public string DealershipName { get; set; }
        public string DealershipCode { get; set; }

        public string SalesPersonName { get; set; }
        public string BusinessManagerName { get; set; }

        public string VehicleName { get; set; }
        
        public string Rating_VehicleComments { get; set; }
        public string Rating_DealerComments { get; set; }

        public TelvaRexFeaturedStatus DealerCommentFeaturedStatus { get; set; }
        public TelvaRexFeaturedStatus VehicleCommentFeaturedStatus { get; set; }
        public TelvaRexFeaturedStatus SalesPersonFeaturedStatus { get; set; }
        public TelvaRexFeaturedStatus BusinessManagerFeaturedStatus { get; set; }

        public bool DealerFeaturedInboxRead { get; set; }
        public bool VehicleFeaturedInboxRead { get; set; }

        public DateTime CompletedDateUtc { get; set; }
        public string DateCaption { get; set; }

        public bool Rating_DealerWouldRecommend { get; set; }
        public int Rating_DealerOverallExperience { get; set; }

        public int VehicleYear { get; set; }
        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        /// <summary>
        /// Computed and read-only: it joins year, make and model with single spaces, so year 2018,
        /// make "Alpha" and model "Beta" give "2018 Alpha Beta". A null make gives "2018  Beta"
        /// with two spaces, and an unset year shows as 0.
        /// </summary>
        public string VehicleCaption
        {
            get
            {
                return string.Format("{0} {1} {2}", VehicleYear, VehicleMake, VehicleModel);
            }
        }

        public string DealershipEmail { get; set; }
        public string CustomerEmail { get; set; }

        public int TotalSearchResults { get; set; }
    }
}
