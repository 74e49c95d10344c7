/*
 * Builds a Facebook ad set request as a dynamic ExpandoObject and sends it through the current
 * account's campaign service, returning the new ad set id wrapped in an FbAdSet. Fixed
 * optimisation, billing, status, end time and destination values are set first.
 * SetupTargetLocation and SetupTargetDemographics then add targeting, and fixed location types,
 * behaviours and flexible specs are appended after them. The advert's DailyBudgetMinimumOverride
 * may be raised from the account's TempMinBudget before targeting, and is reset to zero after the
 * request when ShouldSkip returns true.
 */
using Facebook.Api.Rest.Sdk;
using Facebook.Api.Rest.Sdk.Enumerator;
using Welvorio.Package.Core.DataObjects;
using Microsoft.CSharp.RuntimeBinder;
using Polly;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using Newtonsoft.Json;
using Advert = Facebook.Api.Rest.Sdk.Enumerator.Advert;
using Google.Protobuf.Collections;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        /// <summary>
        /// Uploads facebook ad sets for the campaign(defaults)
        /// </summary>
        /// <param name="campaign">The campaign being uploaded</param>
        /// <param name="adSetName">The name of the ad set</param>
        /// <param name="endTime">The end time of the ad set</param>
        public FbAdSet CreateAdSet(DOCampaignBase campaign, string adSetName, DateTime endTime, DOVehicleAdvert advert)
        {
            var fbAccount = this.CurrentFbAccount;

            //Create Welvorio ad set
            dynamic dOFbAdSet = new System.Dynamic.ExpandoObject();
            dOFbAdSet.name = adSetName;
            dOFbAdSet.optimization_goal = FbObjectives.LINK_CLICKS.ToString();
            dOFbAdSet.billing_event = FbObjectives.LINK_CLICKS.ToString();
            dOFbAdSet.status = FbConfiguredStatus.ACTIVE.ToString();
            dOFbAdSet.campaign_id = Convert.ToInt64(campaign.CampaignId);
            dOFbAdSet.end_time = endTime.ToString(GarveRo.Core.Common.Constants.GeneralConstants.UNIVERSAL_DATE_FORMAT);
            dOFbAdSet.destination_type = FbAdSetDestinationTypes.WEBSITE.ToString();

            // A zero or negative TempMinBudget leaves whatever override the advert already
            // carries.
            if (this.CurrentFbAccount.TempMinBudget > 0)
            {
                advert.DailyBudgetMinimumOverride = this.CurrentFbAccount.TempMinBudget;
            }

            this.SetupTargetLocation(advert, dOFbAdSet, campaign);
            this.SetupTargetDemographics(advert, dOFbAdSet);

            // The target member is read here, so one of the two setup calls must have assigned it;
            // otherwise the dynamic lookup on the ExpandoObject throws a RuntimeBinderException.
            dOFbAdSet.target.LocationTypes = new System.Dynamic.ExpandoObject();
            dOFbAdSet.target.LocationTypes = new List<string>();
            dOFbAdSet.target.LocationTypes.Add(FbCountryCode.HOME.ToString());
            dOFbAdSet.target.LocationTypes.Add(FbCountryCode.NZ.ToString());

            dOFbAdSet.target.behaviors = new System.Dynamic.ExpandoObject();
            dOFbAdSet.target.behaviors = new List<string>();
            dOFbAdSet.target.behaviors.Add(FbBehaviourIds.NUMBER_OF_MOTOR_VEHICLE.ToString());
            dOFbAdSet.target.behaviors.Add(FbBehaviourIds.HOME_OWNER.ToString());
            dOFbAdSet.target.behaviors.Add(FbBehaviourIds.RECENT_HOME_BUYERS.ToString());

            dOFbAdSet.target.flexible_spec = new System.Dynamic.ExpandoObject();
            dOFbAdSet.target.flexible_spec = new List<string>();
            dOFbAdSet.target.flexible_spec.Add(FbBehaviourIds.RECENTLY_MARRIED.ToString());
            dOFbAdSet.target.flexible_spec.Add(FbBehaviourIds.HOME_OFFICE.ToString());
            dOFbAdSet.target.flexible_spec.Add(FbBehaviourIds.TYPE_OF_RESIDENCE.ToString());

            long adSetId = 0;

            // With a retry count of 1, the request is attempted at most twice, one second apart.
            // The empty callback drops the first exception, and a second failure propagates to the
            // caller.
            var policy = Policy.Handle<Exception>().WaitAndRetry(1, r => TimeSpan.FromSeconds(1), (ex, ts) => { });
            policy.Execute(() =>
            {
                var createAdSetResponse = fbAccount?.CampaignService().AddAdSet(fbAccount?.AccountId, dOFbAdSet, fbAccount.AccessToken);
                // The response id arrives as a dynamic value and is converted to a long for the
                // FbAdSet.
                adSetId = Convert.ToInt64(createAdSetResponse.id);
            });

            // This runs after the request, so any override applied above is still in place while
            // the ad set is created.
            if (this.ShouldSkip())
            {
                advert.DailyBudgetMinimumOverride = 0;
            }

            FbAdSet fbAdSet = new FbAdSet() { AdSetId = adSetId };

            return fbAdSet;
        }
    }
}
