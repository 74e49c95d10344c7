/*
 * Aggregates referral-method figures for a dealership, pairing each star, recommend and offered
 * percentage with an industry counterpart, and lists one DTOReferralMethodRating per method.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTOReferralMethods
    {
        public decimal IndustryAverageRating { get; set; }
        public decimal AverageRating { get; set; }
        /// <summary>
        /// Typed decimal, while each DTOReferralMethodRating holds its RatingCount as an int.
        /// </summary>
        public decimal RatingCount { get; set; }
        public int UnansweredCount { get; set; }
        public decimal Rating5StarPercent { get; set; }
        public decimal Rating12StarPercent { get; set; }
        public decimal OfferedPercentFinance { get; set; }
        public decimal OfferedPercentTradeIn { get; set; }
        public decimal WouldRecommendPercent { get; set; }
        /// <summary>
        /// The Industry properties mirror the dealership values above them one for one and are set
        /// independently.
        /// </summary>
        public decimal IndustryOfferedPercentFinance { get; set; }
        public decimal IndustryOfferedPercentTradeIn { get; set; }
        public decimal IndustryWouldRecommendPercent { get; set; }
        public decimal IndustryRating5StarPercent { get; set; }
        public decimal IndustryRating12StarPercent { get; set; }
        public List<DTOReferralMethodRating> MethodRatings { get; set; }
    }
}
