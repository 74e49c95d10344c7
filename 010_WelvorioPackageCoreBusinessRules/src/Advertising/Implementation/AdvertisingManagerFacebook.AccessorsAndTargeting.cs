using System.Dynamic;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Facebook;
using System.Security.Cryptography;
using System;
using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public partial class AdvertisingManagerFacebook : AdvertChannelBudgetBase
    {
        BRVehicle _bRVehicle = null;
        BRAdvertising _bRAdvertising = null;
        BRInterface _bRInterface = null;
        BREnvironment _bREnvironment = null;

        BRVehicle CurrentBRVehicle
        {
            get
            {
                if (_bRVehicle == null)
                {
                    _bRVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
                    _bRVehicle.CacheMode = CacheMode;
                    _bRVehicle.OperatingMode = OperatingMode;
                }
                return _bRVehicle;
            }
        }
        BRAdvertising CurrentBRAdvertising
        {
            get
            {
                if (_bRAdvertising == null)
                {
                    _bRAdvertising = new BRAdvertising(CurrentUserSession, CurrentConnectionAdapter);
                    _bRAdvertising.CacheMode = CacheMode;
                    _bRAdvertising.OperatingMode = OperatingMode;
                }
                return _bRAdvertising;
            }
        }
        BRInterface CurrentBRInterface
        {
            get
            {
                if (_bRInterface == null)
                {
                    _bRInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
                    _bRInterface.CacheMode = CacheMode;
                    _bRInterface.OperatingMode = OperatingMode;
                }
                return _bRInterface;
            }
        }
        BREnvironment CurrentBREnvironment
        {
            get
            {
                if (_bREnvironment == null)
                {
                    _bREnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                    _bREnvironment.CacheMode = CacheMode;
                    _bREnvironment.OperatingMode = OperatingMode;
                }
                return _bREnvironment;
            }
        }

        /// <summary>
        /// Publishing immediately puts the daily budget on the campaign instead of its ad sets, and
        /// keeps no budget minimum learned from a rejection for the account's later ad sets.
        /// </summary>
        public bool PublishImmediately { get; set; }

        /// <summary>
        /// True when the daily budget sits on the campaign rather than on its ad sets.
        /// </summary>
        bool IsFacebookCampaignBud()
        {
            return PublishImmediately;
        }

        /// <summary>
        /// A campaign holding its own budget gets the budget again when it is resumed.
        /// </summary>
        bool IsAdSetUpdateRequiredForCampaignResumption()
        {
            return IsFacebookCampaignBud();
        }

        /// <summary>
        /// True when the minimum learned from a budget rejection must not outlive the ad set upload.
        /// </summary>
        bool ShouldSkip()
        {
            return PublishImmediately;
        }

        /// <summary>
        /// No dealership setting asks for the special ad category rules, so campaigns are created
        /// without special categories.
        /// </summary>
        bool IsSpecialRulesEnabled()
        {
            return false;
        }

        void AddSpecialAdCategories(DOVehicleAdvert advert, dynamic campaignParameters)
        {
            // Vehicle adverts offer finance, which falls under the credit category.
            campaignParameters.special_ad_categories = new string[] { "CREDIT" };
        }

        /// <summary>
        /// The Facebook budget is the dealership's monthly Facebook budget as it stands.
        /// </summary>
        decimal GetOverallDealershipBudget(decimal dealershipMonthlyBudget)
        {
            return dealershipMonthlyBudget;
        }

        /// <summary>
        /// The ad accounts the token reaches, each carrying the token currently in use.
        /// </summary>
        List<FbAccount> GetAllAccounts()
        {
            foreach (FbAccount account in _Accounts)
            {
                account.AccessToken = _FacebookClient.AccessToken;
            }
            return _Accounts;
        }

        /// <summary>
        /// Versioned path of the ad account object, e.g. "v19.0/act_123"; edges such as "/ads" are
        /// appended by the caller.
        /// </summary>
        string GetAdAccountPath(FbAccount account)
        {
            return _APIVersion + "act_" + account.Ad_AccountId_Digit;
        }

        /// <summary>
        /// Versioned path of a campaign, ad set or other object by its id (or of a path below it).
        /// </summary>
        string ConvertCampaignIdToFbObjectId(string objectId)
        {
            return _APIVersion + objectId;
        }

        FacebookIntegrationHelper FbAdSetPost()
        {
            return GetIntegrationHelper();
        }

        JsonObject AddFacebookAd(string path, dynamic adProperties)
        {
            return (JsonObject)_PostFacebookData(path, adProperties);
        }

        /// <summary>
        /// Posts the bid and budget parameters built for the ad set; an update that does not report
        /// success throws, so the caller's retry policy handles it.
        /// </summary>
        public void UpdateAdSetBidAmounts(long adSetId, ExpandoObject adSetParameters, DOCampaignBase campaign)
        {
            JsonObject response = _PostFacebookData(ConvertCampaignIdToFbObjectId(adSetId.ToString()), adSetParameters);
            if (!response.ContainsKey("success") || !(bool)response["success"])
            {
                throw new Exception(string.Format("Facebook ad set {0} of campaign {1}: bid amounts update failed.", adSetId, campaign.CampaignId));
            }
        }

        bool UpdateCampaignBudget(long campaignId, dynamic budgetParameters)
        {
            JsonObject response = (JsonObject)_PostFacebookData(ConvertCampaignIdToFbObjectId(campaignId.ToString()), budgetParameters);
            return response.ContainsKey("success") && (bool)response["success"];
        }

        /// <summary>
        /// Name of the advert's campaign, also its utm_campaign in the vehicle links.
        /// </summary>
        string BuildCampaignName(DOVehicleAdvert vehicleAdvert)
        {
            return string.Format("{0} {1} {2}", vehicleAdvert.Vehicle.StockNo, vehicleAdvert.Vehicle.ManuYearCaption, vehicleAdvert.Vehicle.ManuModelCaption).Trim();
        }

        /// <summary>
        /// One carousel card: the link (with the utm query added when given), the caption lines
        /// (blank ones shown as emptyText) and the uploaded image's hash.
        /// </summary>
        ExpandoObject BuildCarouselChildAttachment(string link, string headline, string description, string imageHash, string utmQuery, string emptyText)
        {
            dynamic attachment = new ExpandoObject();
            attachment.link = string.IsNullOrWhiteSpace(utmQuery) ? link : link + (link.Contains("?") ? "&" : "?") + utmQuery;
            attachment.name = string.IsNullOrWhiteSpace(headline) ? emptyText : headline;
            attachment.description = string.IsNullOrWhiteSpace(description) ? emptyText : description;
            attachment.image_hash = imageHash;
            return attachment;
        }

        private void SetupTargetLocation(DOVehicleAdvert advert, dynamic adSet, DOCampaignBase campaign)
        {
            dynamic spec = new ExpandoObject();
            AddAdSetTargeting(advert, spec);
            adSet.target = new ExpandoObject();
            adSet.target.geo_locations = spec.targeting.geo_locations;
        }

        private void SetupTargetDemographics(DOVehicleAdvert advert, dynamic adSet)
        {
            dynamic spec = new ExpandoObject();
            AddAdSetTargeting(advert, spec);
            IDictionary<string, object> targeting = spec.targeting;
            IDictionary<string, object> target = adSet.target;
            foreach (KeyValuePair<string, object> field in targeting)
            {
                if (field.Key != "geo_locations")
                {
                    target[field.Key] = field.Value;
                }
            }
        }

        /// <summary>
        /// Applies the advert's demographic and location targeting to the given ad sets, or to all
        /// of the campaign's ad sets when none are given.
        /// </summary>
        public void UpdateCampaignTargetDemographics(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign, List<FbAdSet> adSets)
        {
            foreach (FbAdSet adSet in adSets ?? GetAdSets(System.Convert.ToInt64(campaign.CampaignId)))
            {
                UpdateAdSetDemographicTargeting(adSet, vehicleAdvert);
            }
        }

        /// <summary>
        /// Ends a republish: the campaign is paused when autoPause is set, else enabled with the
        /// advert's budget, end date and targeting; the advert's status follows and is saved.
        /// </summary>
        void PublishAndEnableAdvert(IAdvertisingChannelBudgetMan manager, DOCampaignBase campaign, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, bool autoPause)
        {
            if (autoPause)
            {
                manager.PauseCampaign(campaign);
                vehicleAdvert.CurrentStatus = AdvertStatus.Suspended;
            }
            else
            {
                manager.EnableCampaignWithBudgetUpdate(campaign, campaignEndDate, vehicleAdvert);
                vehicleAdvert.CurrentStatus = AdvertStatus.Active;
            }
            CurrentBRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);
        }

        /// <summary>
        /// Ends a first publish: the paused campaign gets the advert's budget and is enabled while
        /// the day's published budget leaves room for it (which it then takes up); otherwise it
        /// stays paused and the advert is suspended.
        /// </summary>
        void PerformPublishFinalization(IAdvertisingChannelBudgetMan manager, ref decimal currentlyPublishedBudget, decimal totalDailyBudget, DOVehicleAdvert vehicleAdvert, DateTime endDate, DOCampaignBase campaign)
        {
            manager.UpdateBudget(vehicleAdvert, campaign);
            if (currentlyPublishedBudget + vehicleAdvert.ApplicableDailyBudget <= totalDailyBudget)
            {
                manager.EnableCampaign(System.Convert.ToInt64(campaign.CampaignId), endDate);
                currentlyPublishedBudget += vehicleAdvert.ApplicableDailyBudget;
                vehicleAdvert.CurrentStatus = AdvertStatus.Active;
            }
            else
            {
                vehicleAdvert.CurrentStatus = AdvertStatus.Suspended;
            }
            CurrentBRAdvertising.SaveVehicleAdvert(null, vehicleAdvert);
        }

        string _GetInstagramAccountIdFromAccount(FbAccount account)
        {
            return _GetInstagramBusinessAccountId(MakeFaceBookAccountURI(account));
        }

        string _GetInstagramAccountIdFromPage(FbAccount account)
        {
            if (string.IsNullOrWhiteSpace(account.ConnectionObject_PageId))
            {
                return string.Empty;
            }
            return _GetInstagramBusinessAccountId(_APIVersion + account.ConnectionObject_PageId + "?fields=instagram_business_account");
        }

        /// <summary>
        /// The id of the "instagram_business_account" linked to the object at the path; empty when
        /// none is linked.
        /// </summary>
        string _GetInstagramBusinessAccountId(string path)
        {
            JsonObject data = _GetFacebookData(path);
            JsonObject instagramAccount = data.ContainsKey("instagram_business_account") ? data["instagram_business_account"] as JsonObject : null;
            return instagramAccount == null ? string.Empty : _GetFacebookValue(instagramAccount, "id");
        }
    }
}
