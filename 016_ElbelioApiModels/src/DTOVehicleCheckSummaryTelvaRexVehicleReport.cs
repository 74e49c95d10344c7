/*
 * Holds a ratings report for a make, model and year, with a review count and seven nullable double
 * ratings, each read from the JSON key in its JsonProperty attribute. Nothing here limits the
 * rating range or ties ReviewCount to the ratings, so callers must handle null and whatever scale
 * the JSON uses.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckSummaryTelvaRexVehicleReport
    {
        public DTOVehicleCheckSummaryTelvaRexVehicleReport()
        {
        }

        public DTOVehicleCheckSummaryTelvaRexVehicleReport(string make = default(string), string model = default(string), int? year = default(int?), int? reviewCount = default(int?), double? ratingSafety = default(double?), double? ratingReliability = default(double?), double? ratingSpace = default(double?), double? ratingPrice = default(double?), double? ratingPerformance = default(double?), double? ratingFuelEconomy = default(double?), double? ratingAppearance = default(double?))
        {
            Make = make;
            Model = model;
            Year = year;
            ReviewCount = reviewCount;
            RatingSafety = ratingSafety;
            RatingReliability = ratingReliability;
            RatingSpace = ratingSpace;
            RatingPrice = ratingPrice;
            RatingPerformance = ratingPerformance;
            RatingFuelEconomy = ratingFuelEconomy;
            RatingAppearance = ratingAppearance;
        }

        /// <summary>
        /// Make and Model are separate from the enclosing summary's own Make and Model, and nothing
        /// here checks that the report matches the vehicle it is attached to.
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "year")]
        public int? Year { get; set; }

        [JsonProperty(PropertyName = "reviewCount")]
        public int? ReviewCount { get; set; }

        /// <summary>
        /// Averaging the ratings must skip nulls. With ratings 4.0, null and 3.0, the non-null sum
        /// 7.0 over 2 gives 3.5, while counting the null as 0 gives about 2.33.
        /// </summary>
        [JsonProperty(PropertyName = "ratingSafety")]
        public double? RatingSafety { get; set; }

        [JsonProperty(PropertyName = "ratingReliability")]
        public double? RatingReliability { get; set; }

        [JsonProperty(PropertyName = "ratingSpace")]
        public double? RatingSpace { get; set; }

        [JsonProperty(PropertyName = "ratingPrice")]
        public double? RatingPrice { get; set; }

        [JsonProperty(PropertyName = "ratingPerformance")]
        public double? RatingPerformance { get; set; }

        [JsonProperty(PropertyName = "ratingFuelEconomy")]
        public double? RatingFuelEconomy { get; set; }

        [JsonProperty(PropertyName = "ratingAppearance")]
        public double? RatingAppearance { get; set; }
    }
}
