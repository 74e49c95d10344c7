/*
 * Updates a Facebook ad set's demographic targeting from a vehicle advert by building a dynamic
 * payload, posting it to the ad set's object id, and throwing when the response does not report
 * success.
 */
using Facebook;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using System;
using System.Dynamic;
using ExpressionType = System.Linq.Expressions.ExpressionType;
using Fbmb = Welvorio.Package.Core.BusinessRules.Advertising.Implementation;
using Welvorio.Package.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        public void UpdateAdSetDemographicTargeting(Fbmb.FbAdSet adSet, DOVehicleAdvert vehicleAdvert)
        {
            var client = CurrentFbAccount;
            // The ExpandoObject starts empty and is handed to AddAdSetTargeting to fill before
            // posting.
            dynamic adSetDetails = new ExpandoObject();
            AddAdSetTargeting(vehicleAdvert, adSetDetails);
            JsonObject result = _PostFacebookData(ConvertCampaignIdToFbObjectId(adSet.AdSetId.ToString()), adSetDetails);

            // Suppression is false here, so a failed update always throws with the campaign and ad
            // set ids.
            TryThrowFacebookException(result, string.Format("Campaign: {0} AdSet: {1} Update Demographic Targeting FAILED", vehicleAdvert.CampaignId, adSet.AdSetId), false);
        }

        private void TryThrowFacebookException(JsonObject result, string tryThrowMessage, bool suppressException)
        {
            // A missing "success" key counts as failure, just like an explicit false.
            if (!result.ContainsKey("success") || !((bool)result["success"]))
            {
                if (!suppressException)
                {
                    throw new Exception(tryThrowMessage);
                }
            }
        }
    }
}
