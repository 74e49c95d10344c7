/*
 * Situations after no purchase, with None at zero as the enum's default value.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexDidNotPurchaseSituation
    {
        None = 0,

        StillInterestedNoPurchase = 1,

        NotInterestedNoPurchase = 2,

        NotInterestedPurchasedElsewhere = 3
    }
}
