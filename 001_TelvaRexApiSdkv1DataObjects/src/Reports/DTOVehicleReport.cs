/*
 * Aggregate report for one vehicle year, make and model: a review count, seven rated areas each
 * held as a decimal beside a string array, and a list of recent comments.
 */
using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Reports
{
    public class DTOVehicleReport
    {
        public int Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public int ReviewCount { get; set; }
        public decimal RatingSafety { get; set; }
        /// <summary>
        /// Each Stars array is set separately from its decimal; nothing here derives one from the
        /// other, so the two can disagree if only one is updated.
        /// </summary>
        public string[] RatingSafetyStars { get; set; }
        public decimal RatingReliability { get; set; }
        public string[] RatingReliabilityStars { get; set; }
        public decimal RatingSpace { get; set; }
        public string[] RatingSpaceStars { get; set; }
        public decimal RatingPrice { get; set; }
        public string[] RatingPriceStars { get; set; }
        public decimal RatingPerformance { get; set; }
        public string[] RatingPerformanceStars { get; set; }
        public decimal RatingFuelEconomy { get; set; }
        public string[] RatingFuelEconomyStars { get; set; }
        public decimal RatingAppearance { get; set; }
        public string[] RatingAppearanceStars { get; set; }
        public List<DTOVehicleComment> RecentHelpfulComments { get; set; }
    }
}
