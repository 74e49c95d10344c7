/*
 * Featured state: not featured, positive or negative.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexFeaturedStatus
    {
        NotFeatured = 0,
        FeaturedPositive = 1,
        FeaturedNegative = 2
    }
}
