/*
 * One survey review as exported: identifying ids, customer details, each dealer rating as an
 * integer, dealer comment and response data, and flags for deletion, helpfulness and admin edits.
 */
using System;

using TelvaRex.Api.Sdk.v1.DataObjects.Survey;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Export
{
    public class DTODealerReviewExport
    {
        public Guid SurveyId { get; set; }
        public string DealershipPublicId { get; set; }

        public string CustomerDisplayName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerCity { get; set; }

        //ratings
        public int RatingCustomerService { get; set; }
        public int RatingKnowledge { get; set; }
        public int RatingFacilities { get; set; }
        /// <summary>
        /// Facilities, finance and trade-in ratings each have a NotApplicable flag beside them; the
        /// integer is still present when the flag is true, so its value alone does not show that
        /// the area went unrated.
        /// </summary>
        public bool RatingFacilitiesNotApplicable { get; set; }
        public int RatingFinanceInsurance { get; set; }
        public bool RatingFinanceInsuranceNotApplicable { get; set; }
        public int RatingTradeIn { get; set; }
        public bool RatingTradeInNotApplicable { get; set; }
        public int RatingOverallExperience { get; set; }
        public bool WouldRecommend { get; set; }

        public string DealerComments { get; set; }
        public string DealerResponse { get; set; }
        public DateTime DealerResponseDateUtc { get; set; }
        public DateTime CompletedDateUtc { get; set; } 
        public bool IsDeleted { get; set; }
        public bool IsHelpful { get; set; }
        public bool IsAdminModified { get; set; } 
    }
}
