/*
 * Extends a staff member with one rating field's breakdown: per-star counts, finance and trade-in
 * offered percentages, recommend percentage and unanswered count.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOTelvaRexStaffMemberFullRating : DTOTelvaRexStaffMember
    {
        /// <summary>
        /// A free string, as in DTOStaffRatings; no fixed set of values is enforced.
        /// </summary>
        public string RatingField { get; set; }
        public int Count1StarRatings { get; set; }
        public int Count2StarRatings { get; set; }
        public int Count3StarRatings { get; set; }
        public int Count4StarRatings { get; set; }
        public int Count5StarRatings { get; set; }
        public decimal OfferedPercentFinance { get; set; }
        public decimal OfferedPercentTradeIn { get; set; }
        public decimal WouldRecommendPercent { get; set; }
        public int UnansweredReviewCount { get; set; }
    }
}
