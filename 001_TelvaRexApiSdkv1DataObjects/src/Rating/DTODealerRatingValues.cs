/*
 * Compact dealer rating summary: name, review count, overall rating, recommend percentage, and a
 * RatingStars string array set by the producer.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Rating
{
    public class DTODealerRatingValues
    {
        public string DealershipName { get; set; }
        public int ReviewCount { get; set; }
        public decimal RatingOverall { get; set; }
        public string[] RatingStars { get; set; }
        public decimal WouldRecommendPercent { get; set; }
    }
}
