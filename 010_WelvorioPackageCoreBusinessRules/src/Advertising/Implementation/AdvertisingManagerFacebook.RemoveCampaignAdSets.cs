/*
 * Deletes a campaign's Facebook ad sets one at a time and throws at the first failed deletion, so
 * ad sets deleted before it stay deleted.
 */
using Facebook;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Net.Http;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        public void RemoveCampaignAdSets(DOCampaignBase campaign)
        {
            var adSets = GetAdSets(Convert.ToInt64(campaign.CampaignId));
            foreach (var adSet in adSets)
            {
                try {
                    var response = FbAdSetPost().Delete(ConvertCampaignIdToFbObjectId(adSet.AdSetId.ToString())) as JsonObject;
                    // A reply without "success", or with it false, counts as a failure; a reply
                    // that is not a JsonObject leaves response null and fails here too.
                    if (!response.ContainsKey("success") || !(bool)response["success"]) {
                        throw new Exception(string.Format("Facebook error while deleting AdSet campaign:{0} adset:{1}", campaign.CampaignId, adSet.AdSetId));
                    }
                }
                catch (Exception ex) {
                    // Every failure, including the one thrown just above, is rewrapped with the
                    // campaign and ad set ids, with the cause kept as InnerException.
                    throw new Exception(string.Format("Facebook error while deleting AdSet campaign:{0} adset:{1}", campaign.CampaignId, adSet.AdSetId), ex);
                   }
            }
        }
    }
}
