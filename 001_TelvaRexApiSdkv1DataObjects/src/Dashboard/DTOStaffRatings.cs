/*
 * Reports staff-level figures for one rating field: averages, counts and percentages, each with an
 * industry counterpart, plus a staff list and fuller per-staff ratings.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTOStaffRatings
    {
        public string RatingField { get; set; }
        public decimal IndustryAverageRating { get; set; }
        public decimal AverageRating { get; set; }
        /// <summary>
        /// Typed decimal, unlike the int RatingCount on each staff entry.
        /// </summary>
        public decimal RatingCount { get; set; }
        public int UnansweredCount { get; set; }
        public decimal Rating5StarPercent { get; set; }
        public decimal Rating12StarPercent { get; set; }
        public decimal OfferedPercentFinance { get; set; }
        public decimal OfferedPercentTradeIn { get; set; }
        public decimal WouldRecommendPercent { get; set; }
        public decimal IndustryOfferedPercentFinance { get; set; }
        public decimal IndustryOfferedPercentTradeIn { get; set; }
        public decimal IndustryWouldRecommendPercent { get; set; }
        public decimal IndustryRating5StarPercent { get; set; }
        public decimal IndustryRating12StarPercent { get; set; }
        public List<DTOTelvaRexStaffMember> StaffList { get; set; }
        /// <summary>
        /// DTOTelvaRexStaffMemberFullRating extends DTOTelvaRexStaffMember, so each entry also
        /// carries type, name and average.
        /// </summary>
        public List<DTOTelvaRexStaffMemberFullRating> StaffRatings { get; set; }
    }
}
