/*
 * Sort orders spaced by tens, starting with Name at zero.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexDealerSortType
    {
        Name = 0,
        HighestRating = 10,
        HighestRecommend = 20,
        MostReviews = 30
    }
}
