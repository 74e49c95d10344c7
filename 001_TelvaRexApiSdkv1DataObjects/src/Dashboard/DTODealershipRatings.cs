/*
 * Reports dealership-wide averages and percentages for one rating field, each paired with an
 * industry counterpart, plus a per-dealership DTOTelvaRexDealerRating list.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTODealershipRatings
    {
        public string RatingField { get; set; }
        public decimal IndustryAverageRating { get; set; }
        public decimal AverageRating { get; set; }
        /// <summary>
        /// Typed decimal, unlike the int RatingCount on each DTOTelvaRexDealerRating entry.
        /// </summary>
        public decimal RatingCount { get; set; }
        public decimal WouldRecommendPercent { get; set; }
        public int UnansweredCount { get; set; }
        public decimal Rating5StarPercent { get; set; }
        public decimal Rating12StarPercent { get; set; }
        /// <summary>
        /// OfferedPercent is a non-nullable decimal that reads 0 when unset; HasOfferedPercent is
        /// its own flag beside it.
        /// </summary>
        public bool HasOfferedPercent { get; set; }
        public decimal OfferedPercent { get; set; }

        public decimal IndustryOfferedPercent { get; set; }
        public decimal IndustryWouldRecommendPercent { get; set; }
        public decimal IndustryRating5StarPercent { get; set; }
        public decimal IndustryRating12StarPercent { get; set; }
        public List<DTOTelvaRexDealerRating> DealershipRatings { get; set; }
    }
}
