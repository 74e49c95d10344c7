// Stand-in for the Facebook REST SDK enumerations, which no registry here serves: only the
// targeting values that 010 names.
namespace Facebook.Api.Rest.Sdk.Enumerator
{
    public enum FbCountryCode { HOME, NZ }

    public enum FbBehaviourIds
    {
        NUMBER_OF_MOTOR_VEHICLE,
        HOME_OWNER,
        RECENT_HOME_BUYERS,
        RECENTLY_MARRIED,
        HOME_OFFICE,
        TYPE_OF_RESIDENCE
    }

    /// <summary>Named by a caller's using alias only.</summary>
    public enum Advert { }
}

namespace Facebook.Api.Rest.Sdk
{
    /// <summary>Campaign edges of an ad account, posted through the Graph client.</summary>
    public class CampaignService
    {
        /// <summary>Creates an ad set under the ad account (its "act_" id); the result holds the new "id".</summary>
        public dynamic AddAdSet(string accountId, object adSet, string accessToken)
        {
            return new FacebookClient { AccessToken = accessToken }.Post(accountId + "/adsets", adSet);
        }
    }
}
