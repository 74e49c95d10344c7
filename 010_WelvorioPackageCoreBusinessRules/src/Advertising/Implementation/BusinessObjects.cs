/*
 * Declares the contracts that the advertising code programs against. One interface syncs vehicle
 * data with a channel account, one manages campaigns and their budgets, and one serves reporting;
 * enums whose member names mirror status, destination and objective values sit alongside them. The
 * interfaces hold no logic and share data objects such as DOCampaignBase, DOVehicleAdvert and
 * DOAdvertisingConfig, so a campaign fetched through the budget contract can be handed back to its
 * pause, enable and update methods. Three members have identical signatures in the budget and
 * reporting interfaces, so one class implementing both can satisfy each pair with a single method.
 */
namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    using GarveRo.Core.BusinessRules;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessRules;
    using Welvorio.Package.Core.DataObjects;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Contract for moving vehicle data between the system and a channel account. Push returns a
    /// sync result, while pull takes its settings from PribeLiaConfigSettings.
    /// </summary>
    public interface IAdvertisingChannelAccountMan
    {
        AdvertChannelAccountBase.DOAccountChannelSyncResult PerformDataSyncPush(DOBaseCollection vehicles);
        void PerformDataSyncPull(PribeLiaConfigSettings configSettings);
        /// <summary>
        /// Receives both vehicles and originalVehicles as separate collections, with persistChanges
        /// passed as an explicit flag rather than decided by the implementation.
        /// </summary>
        void PerformIntelligentVehicleAllocations(DOBaseCollection companies, DOBaseCollection vehicles, DOBaseCollection originalVehicles, bool persistChanges);
        /// <summary>
        /// Both credentials are out parameters, so every implementation must assign them on every
        /// path that returns normally.
        /// </summary>
        void GetDealershipCredentials(out string username, out string password, DOContactExtDealership dealershipContactExt, DOExportSpec exportSpec, bool supressExceptions);
    }

    public interface IAdvertisingChannelBudgetMan
    {
        DOCampaignBase GetCampaign(long campaignId);
        List<DOCampaignBase> GetCampaigns();
        /// <summary>
        /// Overload of the parameterless GetCampaigns that takes a CampaignStatus to filter by.
        /// </summary>
        List<DOCampaignBase> GetCampaigns(CampaignStatus inStatusFilter);

        decimal CalculateOverallDealershipBudget(DOCompany dealership);
        decimal CalculateCurrentlyPublishedDailyBudgetTotal(List<DOCampaignBase> campaigns, DOCompany dealership, DOBaseCollection vehicleAdverts);
        /// <summary>
        /// Takes currentDate as an argument, so the result can differ from day to day for the same
        /// budget and spend.
        /// </summary>
        decimal CalculateEffectiveTotalDailyBudget(decimal effectiveMonthlyBudget, DOVehicleAdvertDealershipSpend currentMonthlySpend, DateTime currentDate);

        bool HasPopulatedClientAccountId(DOAdvertisingConfig config);
        string BuildVehicleUrl(string url, DOVehicle vehicle, AdvertChannelType channelType, string campaignName);
        void EffectivelyPauseCampaigns(DOBaseCollection adverts, List<DOCampaignBase> campaigns);
        void EnableCampaign(long campaignId, DateTime endDate);
        void EnableCampaignWithBudgetUpdate(DOCampaignBase campaign, DateTime endDate, DOVehicleAdvert vehicleAdvert);

        AdvertChannelType GetApiChannelType();

        string GetVehicleLinkUrl(DOAdvertisingConfig dealershipConfig);

        bool IsCampaignWithinTotalMonthlyBudget(DOVehicleAdvert advert, decimal budget, DOVehicleAdvertDealershipSpend currentMonthlySpend);
        void PauseCampaign(DOCampaignBase campaign);
        /// <summary>
        /// Second overload identifies the campaign by a string id, while EnableCampaign and
        /// RemoveCampaign take a long id.
        /// </summary>
        void PauseCampaign(string campaignId);

        void PerformPreDailyTasks(DOCompany dealership);
        /// <summary>
        /// The two ref parameters are in-out: an implementation may change currentlyPublishedBudget
        /// and replace campaign, and the caller's own variables see those changes after the call.
        /// </summary>
        void PublishCampaignInitial(DOAdvertisingConfig dealershipConfig, DateTime currentDate, DOVehicleAdvertDealershipSpend currentMonthlySpend, decimal effectiveOverallBudget, ref decimal currentlyPublishedBudget, decimal totalDailyBudget, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, ref DOCampaignBase campaign);

        void RemoveCampaign(long campaignId);

        void RepublishAdvert(DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, DOCampaignBase campaign, bool autoPause);

        void UpdateBudget(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign);
        void UpdateCampaignEndDate(DOCampaignBase sourceCampaign, DateTime endDate);
        void UpdateDemographicsAndLocationTargeting(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign);
    }

    public interface IAdvertisingReporting
    {
        /// <summary>
        /// Same signature as the budget interface's member, as are HasPopulatedClientAccountId and
        /// GetApiChannelType.
        /// </summary>
        decimal CalculateOverallDealershipBudget(DOCompany dealership);
        List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo, DOBaseCollection adverts);
        string GetVehicleAdvertTransactionQuery();
        bool HasPopulatedClientAccountId(DOAdvertisingConfig config);
        AdvertChannelType GetApiChannelType();
        /// <summary>
        /// Picks one report for one advert out of a list, such as the one returned by
        /// GetCriteriaReports.
        /// </summary>
        DOCampaignReportBase LocateCampaignReport(List<DOCampaignReportBase> reports, DOVehicleAdvert ad);
    }

    public enum FbAdSetDestinationTypes
    {
        /// <summary>
        /// NONE has value 0, so default(FbAdSetDestinationTypes) and any unassigned field read as
        /// NONE.
        /// </summary>
        NONE, WEBSITE, APP, MESSENGER, INSTAGRAM_DIRECT
    }

    public enum FbConfiguredStatus
    {
        /// <summary>
        /// Unknown is 0, so an unassigned value reads as Unknown rather than as a real status.
        /// </summary>
        Unknown, ACTIVE, PAUSED, DELETED, ARCHIVED
    }

    public enum FbEffectiveStatus
    {
        /// <summary>
        /// Also starts with Unknown at 0, and has more members than FbConfiguredStatus, so the two
        /// enums do not share numeric values beyond ACTIVE, PAUSED and DELETED.
        /// </summary>
        Unknown, ACTIVE, PAUSED, DELETED, PENDING_REVIEW, DISAPPROVED, PREAPPROVED, PENDING_BILLING_INFO, CAMPAIGN_PAUSED, ARCHIVED, ADSET_PAUSED
    }

    public enum FbObjectives
    {
        /// <summary>
        /// NONE is 0 and acts as the default.
        /// </summary>
        NONE, BRAND_AWARENESS, CANVAS_APP_ENGAGEMENT, CANVAS_APP_INSTALLS, CONVERSIONS, EVENT_RESPONSES, EXTERNAL, LEAD_GENERATION, LINK_CLICKS, LOCAL_AWARENESS, MOBILE_APP_ENGAGEMENT, MOBILE_APP_INSTALLS, OFFER_CLAIMS, PAGE_LIKES, POST_ENGAGEMENT, PRODUCT_CATALOG_SALES, VIDEO_VIEWS, OUTCOME_AWARENESS, OUTCOME_ENGAGEMENT, OUTCOME_LEADS, OUTCOME_SALES, OUTCOME_TRAFFIC, OUTCOME_APP_PROMOTION
    }
}
