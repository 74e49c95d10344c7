/*
 * Describes review data for one make, model and year: a review count and seven separate double
 * ratings, each mapped to a camelCase JSON key through Newtonsoft.Json. Each rating is nullable,
 * so a category missing from the payload reads as null, which is distinct from a score of zero. No
 * averaging, rounding or range check happens here, and values are kept exactly as received.
 */
namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;

    public partial class DTOVehicleCheckTelvaRexReport
    {
        /// <summary>
        /// Json.NET can use this empty constructor and then assign each property from its matching
        /// key.
        /// </summary>
        public DTOVehicleCheckTelvaRexReport() { }

        /// <summary>
        /// All parameters are optional and default to null; for example, make: "X" and reviewCount:
        /// 3 set those two properties and leave the model, the year and all seven ratings null.
        /// </summary>
        public DTOVehicleCheckTelvaRexReport(string make = default(string), string model = default(string), int? year = default(int?), int? reviewCount = default(int?), double? ratingSafety = default(double?), double? ratingReliability = default(double?), double? ratingSpace = default(double?), double? ratingPrice = default(double?), double? ratingPerformance = default(double?), double? ratingFuelEconomy = default(double?), double? ratingAppearance = default(double?))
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

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "year")]
        public int? Year { get; set; }

        /// <summary>
        /// The count and the ratings are stored independently, so a null or zero count does not
        /// clear any rating, and readers must check both.
        /// </summary>
        [JsonProperty(PropertyName = "reviewCount")]
        public int? ReviewCount { get; set; }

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
