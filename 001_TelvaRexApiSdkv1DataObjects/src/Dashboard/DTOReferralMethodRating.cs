/*
 * Gives one referral method's average rating, rating count, per-star counts, finance and trade-in
 * offered percentages, recommend percentage and unanswered count.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOReferralMethodRating
    {
        public string ReferralMethodName { get; set; }
        public decimal AverageRating { get; set; }
        public int RatingCount { get; set; }
        /// <summary>
        /// The five star counts are separate ints; nothing here checks that they sum to
        /// RatingCount.
        /// </summary>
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
