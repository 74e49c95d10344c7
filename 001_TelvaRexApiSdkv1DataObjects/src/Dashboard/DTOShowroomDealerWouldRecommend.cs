/*
 * Holds a decimal recommend percentage plus integer recommend counts for the last 12 months and
 * overall.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOShowroomDealerWouldRecommend
    {
        public decimal WouldRecommendPercent { get; set; }
        public int WouldRecommendCountLast12Months { get; set; }
        public int WouldRecommentCountOverall { get; set; }
    }
}
