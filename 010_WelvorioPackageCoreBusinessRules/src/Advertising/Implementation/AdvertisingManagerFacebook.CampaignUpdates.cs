/*
 * Changes the state of Facebook campaigns: enabling, pausing one campaign or a batch of them,
 * moving ad set end dates, turning an advert's age-group flags into age bounds, and reading ad
 * sets and ad creatives. Every write builds an ExpandoObject of Graph fields and posts it through
 * _PostFacebookData to the object id from ConvertCampaignIdToFbObjectId. Status is set on the
 * campaign object, but the end date is set on each of its ad sets. For that reason, end-date
 * changes first fetch the ad sets unless the caller already has them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Dynamic;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using static Welvorio.Package.Core.DataObjects.Constants;
using SendGrid.Helpers.Mail;
using GarveRo.Core.Common;
using System.Web.Services;
using System.ServiceModel;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using System.Net.Http;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Welvorio.Utilities.Common;
using Facebook;
using GrapeCity.ActiveReports.Extensibility.Chart;
using System.Collections;
using Polly;
using Microsoft.CSharp.RuntimeBinder;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        /// <summary>
        /// Posts ACTIVE and requires a response whose "success" entry is true. Any failure is
        /// rethrown with the inner message appended, including the exception raised by the check
        /// itself. The end date is moved only after a successful enable, and only when it is later
        /// than GeneralConstants.MinimumDate, which works as "no end date".
        /// </summary>
        public override void EnableCampaign(long campaignId, DateTime endDate)
        {
            dynamic parameters = new ExpandoObject();
            parameters.status = FbConfiguredStatus.ACTIVE.ToString();
            try
            {
                JsonObject response = (JsonObject)_PostFacebookData(this.ConvertCampaignIdToFbObjectId(campaignId.ToString()), parameters);
                // A missing key or a false value throws here. The catch below then wraps that
                // exception, so the final message holds the campaign text twice.
                if (!response.ContainsKey("success") || !((bool)response["success"]))
                {
                    throw new Exception(string.Format("Facebook campaign {0} could not be enabled.", campaignId));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Facebook campaign {0} could not be enabled. {1}", campaignId, ex.Message), ex);
            }

            if (endDate > GeneralConstants.MinimumDate)
            {
                UpdateCampaignEndDate(campaignId, endDate);
            }
        }

        /// <summary>
        /// Status and, when needed, the budget go out together in one post. Unlike EnableCampaign,
        /// this does not check the "success" field of the response. Only an exception from the post
        /// counts as a failure.
        /// </summary>
        public override void EnableCampaignWithBudgetUpdate(
            DOCampaignBase campaign,
            DateTime endDate,
            DOVehicleAdvert vehicleAdvert)
        {
            dynamic parameters = new ExpandoObject();
            parameters.status = FbConfiguredStatus.ACTIVE.ToString();

            // Update the budget if resuming the campaign requires it
            if (IsAdSetUpdateRequiredForCampaignResumption())
            {
                // Update the daily budget
                UpdateCampaignDailyBudget(vehicleAdvert, parameters);
            }

            // Facebook's API is unreliable when updating objects.  If it fails, wait
            // a few seconds and try again.
            var policy = Policy
                .Handle<Exception>()
                .WaitAndRetry(1, retryAttempt => TimeSpan.FromSeconds(3), (ex, time) =>
                {
                    // NOTE: Don't delete this method parameter, it is required.
                });

            // With WaitAndRetry(1, ...), a failing post is tried once more after 3 seconds. If the
            // second attempt also throws, that exception reaches the caller, and no end date or
            // targeting change is made.
            policy.Execute(() =>
            {
                _PostFacebookData(this.ConvertCampaignIdToFbObjectId(campaign.CampaignId), parameters);
            });

            // Get all the Ad Sets for this campaign
            List<FbAdSet> adSets = this.GetAdSets(this.ParseLong(campaign.CampaignId));

            // Update the campaign end date
            if (endDate > GeneralConstants.MinimumDate)
            {
                // Reuses the ad sets fetched just above, so the end date update does not query
                // them a second time. The same list also feeds the targeting update.
                UpdateCampaignEndDate(this.ParseLong(campaign.CampaignId), endDate, adSets);
            }

            // Update targeting per the advertising target demographics
            this.UpdateCampaignTargetDemographics(vehicleAdvert, campaign, adSets);
        }

        /// <summary>
        /// Overloaded method to take a campaign record directly as a parameter.
        /// </summary>
        public override void PauseCampaign(DOCampaignBase campaign)
        {
            // Hands the campaign's string id to the string overload.
            this.PauseCampaign(campaign.CampaignId);
        }

        /// <summary>
        /// Same check as EnableCampaign. Here the outer message does not include the inner message,
        /// but the inner exception is kept.
        /// </summary>
        public override void PauseCampaign(string campaignId)
        {
            dynamic parameters = new ExpandoObject();
            parameters.status = FbConfiguredStatus.PAUSED.ToString();
            try
            {
                JsonObject response = (JsonObject)_PostFacebookData(this.ConvertCampaignIdToFbObjectId(campaignId), parameters);
                if (!response.ContainsKey("success") || !((bool)response["success"]))
                {
                    throw new Exception(string.Format("Facebook campaign {0} could not be paused.", campaignId));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Facebook campaign {0} could not be paused.", campaignId), ex);
            }
        }

        /// <summary>
        /// Pauses the campaigns of the given adverts, in batches of 50.
        /// </summary>
        /// <param name="adverts"></param>
        /// <param name="campaigns"></param>
        public override void EffectivelyPauseCampaigns(DOBaseCollection adverts, List<DOCampaignBase> campaigns)
        {
            // Cast is deferred, so an element that is not a DOVehicleAdvert throws only when a
            // batch is enumerated. By then earlier batches have already been sent.
            IEnumerable<DOVehicleAdvert> advertsToPause = adverts.Cast<DOVehicleAdvert>();

            if (adverts.Count > 0)
            {
                int position = 0;
                // Position advances by the size of each batch until it equals the count. For
                // example, 120 adverts give batches of 50, 50 and 20, and position goes 50, 100,
                // 120.
                while (position != adverts.Count)
                {
                    // Skip/Take is lazy. The source is walked again for batch.Count() and again by
                    // the foreach below.
                    var batch = advertsToPause.Skip(position).Take(50);
                    position += batch.Count();

                    List<Facebook.FacebookBatchParameter> batchRequests = new List<Facebook.FacebookBatchParameter>();
                    foreach (DOVehicleAdvert advert in batch)
                    {
                        dynamic parameters = new System.Dynamic.ExpandoObject();
                        parameters.status = FbConfiguredStatus.PAUSED.ToString();
                        // Each request gets its own parameters object that sets PAUSED on the
                        // advert's campaign. Adverts that share a campaign therefore produce
                        // duplicate requests.
                        batchRequests.Add(new FacebookBatchParameter(Facebook.HttpMethod.Post, ConvertCampaignIdToFbObjectId(advert.CampaignId), parameters));
                    }
                    // One batch call per group of up to 50 requests.
                    this.CreateBatchRequest(batchRequests);
                }
            }
        }

        /// <summary>
        /// Parses the stored string id with ParseLong before reaching the long overload.
        /// </summary>
        public override void UpdateCampaignEndDate(DOCampaignBase campaign, DateTime endDate)
        {
            this.UpdateCampaignEndDate(this.ParseLong(campaign.CampaignId), endDate);
        }

        /// <summary>
        /// Passing null makes the private overload fetch the ad sets itself.
        /// </summary>
        public void UpdateCampaignEndDate(long campaignId, DateTime endDate)
        {
            // No list of ad sets provided, call overloaded method
            this.UpdateCampaignEndDate(campaignId, endDate, null);
        }

        /// <summary>
        /// One parameters object, carrying campaign_id and end_time in UNIVERSAL_DATE_FORMAT, is
        /// posted to every ad set. The first failing ad set stops the loop. Ad sets updated before
        /// it keep the new end date.
        /// </summary>
        private void UpdateCampaignEndDate(long campaignId, DateTime endDate, List<FbAdSet> adSets)
        {
            // If no list of ad sets was provided, get one.
            if (adSets == null)
            {
                // If the campaign has no ad sets, nothing is posted and no error is raised.
                adSets = this.GetAdSets(campaignId);
            }

            dynamic parameters = new System.Dynamic.ExpandoObject();
            parameters.campaign_id = campaignId;
            parameters.end_time = endDate.ToString(GeneralConstants.UNIVERSAL_DATE_FORMAT);

            // Update the ad set
            foreach (FbAdSet adSet in adSets)
            {
                try
                {
                    JsonObject response = (JsonObject)_PostFacebookData(this.ConvertCampaignIdToFbObjectId(adSet.AdSetId.ToString()), parameters);
                    if (!response.ContainsKey("success") || !((bool)response["success"]))
                    {
                        throw new Exception(string.Format("Facebook ad set {0} could not be updated.", campaignId));
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Facebook ad set {0} could not be updated.", campaignId), ex);
                }
            }
        }

        /// <summary>
        /// Flags are checked from youngest to oldest, and the first match sets the lower bound. For
        /// example, 35_44 with 55_64 gives 35. A match on 18_24, or no flags at all, returns the
        /// caller's default.
        /// </summary>
        private int GetAdSetMinAgeByVehicleAdvert(
            DOVehicleAdvert vehicleAdvert,
            int defaultMinAge)
        {
            int results = defaultMinAge;

            if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange18_24))
                results = defaultMinAge;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange25_34))
                results = 25;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange35_44))
                results = 35;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange45_54))
                results = 45;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange55_64))
                results = 55;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange65_More))
                results = 65;

            return results;
        }

        /// <summary>
        /// Flags are checked from oldest to youngest, and the first match sets the upper bound. For
        /// example, 35_44 with 55_64 gives 64. Combined with the minimum, that targets 35–64, which
        /// includes the unflagged 45–54 band. With no flags the bound is 65, the same as for
        /// 65_More.
        /// </summary>
        private int GetAdSetMaxAgeByVehicleAdvert(
            DOVehicleAdvert vehicleAdvert)
        {
            int results = 65;

            if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange65_More))
                results = 65;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange55_64))
                results = 64;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange45_54))
                results = 54;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange35_44))
                results = 44;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange25_34))
                results = 34;
            else if (vehicleAdvert.DemographicAgeGroup.HasFlag(AdvertGoogleAgeGroup.AgeRange18_24))
                results = 24;

            return results;
        }

        #region "Helpers"

        /// <summary>
        /// Gets the ad sets of a campaign.
        /// </summary>
        /// <param name="campaignId"></param>
        /// <returns></returns>
        public List<FbAdSet> GetAdSets(long campaignId)
        {
            // Ad creatives are not loaded for each ad set.
            return this.GetAdSets(campaignId, false);
        }

        public List<FbAdSet> GetAdSets(long campaignId, bool populateAdCreatives)
        {
            // Requests only the id, bid_amount and daily_budget fields. Each entry becomes an
            // FbAdSet through _GetFacebookAdSet, and an empty array gives an empty list.
            JsonArray adSetList = this._GetFacebookArrayData(this.ConvertCampaignIdToFbObjectId(string.Format("{0}/adsets?fields=id,bid_amount,daily_budget", campaignId)));
            List<FbAdSet> results = new List<FbAdSet>();
            foreach (JsonObject entry in adSetList)
            {
                results.Add(this._GetFacebookAdSet(entry, populateAdCreatives));
            }
            return results;
        }

        public List<FbAdCreative> GetAdCreatives(long adSetId)
        {
            // Same pattern for ad creatives, requesting the id and effective_object_story_id
            // fields and mapping each entry with _GetFacebookAdCreative.
            var adCreativesList = this._GetFacebookArrayData(this.ConvertCampaignIdToFbObjectId(string.Format("{0}/adcreatives?fields=id,effective_object_story_id", adSetId)));
            List<FbAdCreative> results = new List<FbAdCreative>();
            foreach (JsonObject entry in adCreativesList)
            {
                results.Add(this._GetFacebookAdCreative(entry));
            }
            return results;
        }

        private void UpdateCampaignDailyBudget(DOVehicleAdvert vehicleAdvert, dynamic parameters)
        {
            // Writes into the caller's parameters object, so the budget is sent in the same post
            // as the status. The amount is scaled by 100 and truncated by the int cast, for
            // example 12.345 becomes 1234.
            parameters.daily_budget = (int)(vehicleAdvert.ApplicableDailyBudget * 100);
            parameters.budget_option = "BUDGET_OPTION_VALUE";
        }


        #endregion

    }
}
