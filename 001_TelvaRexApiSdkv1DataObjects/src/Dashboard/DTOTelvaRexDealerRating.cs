/*
 * Extends the dealer identity with rating figures: average, count, per-star counts, offered and
 * recommend percentages, and unanswered count.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOTelvaRexDealerRating : DTOTelvaRexDealer
    {
        public decimal AverageRating { get; set; }
        public int RatingCount { get; set; }
        public int Count1StarRatings { get; set; }
        public int Count2StarRatings { get; set; }
        public int Count3StarRatings { get; set; }
        public int Count4StarRatings { get; set; }
        public int Count5StarRatings { get; set; }
        /// <summary>
        /// OfferedPercent is a non-nullable decimal that reads 0 when unset; HasOfferedPercent is
        /// its own flag beside it.
        /// </summary>
        public bool HasOfferedPercent { get; set; }
        public decimal OfferedPercent { get; set; }
        public decimal WouldRecommendPercent { get; set; }
        public int UnansweredReviewCount { get; set; }
    }
}
