/*
 * One review as shown to readers: an overall score, the per-area scores, the reviewer and comment,
 * and any dealer reply.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveyDisplay
    {
        public int RatingOverall { get; set; }
        public string ReviewedBy { get; set; }
        public string CustomerLocation { get; set; }
        public string Comment { get; set; }
        public DateTime SurveyDate { get; set; }
        public Boolean HasDealerResponse { get; set; }
        public String DealerResponse { get; set; }
        /// <summary>
        /// The per-area ratings are plain ints, so an area that was not rated reads as 0.
        /// </summary>
        public bool WouldRecommend { get; set; }
        public Int32 RatingCustomerService { get; set; }
        public Int32 RatingKnowledge { get; set; }
        public Int32 RatingFacilities { get; set; }
        public Int32 RatingTradeIn { get; set; }
        public Int32 RatingFinanceInsurance { get; set; }
        /// <summary>
        /// The total match count of a search, repeated on each row so a page of results carries it
        /// without a wrapper.
        /// </summary>
        public int TotalSearchResults { get; set; }
        public bool IsAdminModified { get; set; }
    }
}
