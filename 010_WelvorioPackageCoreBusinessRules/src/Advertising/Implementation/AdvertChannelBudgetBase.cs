using System;
using System.Collections.Generic;
using System.Threading;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Base of the channel budget managers (Facebook, Google): the session, the run's cancellation
    /// token and the budget members each channel overrides.
    /// </summary>
    public abstract class AdvertChannelBudgetBase : BRBase, IAdvertisingChannelBudgetMan, IAdvertisingReporting
    {
        protected AdvertChannelBudgetBase(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, CancellationToken cancellationToken)
            : base(userSession, connectionAdapter)
        {
            this.CancellationToken = cancellationToken;
        }

        protected CancellationToken CancellationToken { get; }

        /// <summary>
        /// Reference of the channel in the vehicle link urls.
        /// </summary>
        public string UrlRefId { get; protected set; }

        /// <summary>
        /// The dealership's vehicle link with the vehicle and the channel's tracking tags added.
        /// </summary>
        public virtual string BuildVehicleUrl(string url, DOVehicle vehicle, AdvertChannelType channelType, string campaignName)
        {
            return url + (url.Contains("?") ? "&" : "?") + "vehicleid=" + vehicle.Id + "&utm_source=" + (UrlRefId ?? channelType.ToString().ToLowerInvariant())
                + "&utm_medium=cpc&utm_campaign=" + Uri.EscapeDataString(campaignName ?? string.Empty);
        }

        /// <summary>
        /// True while the month's spend so far plus the advert's daily budget stays within the budget.
        /// </summary>
        public virtual bool IsCampaignWithinTotalMonthlyBudget(DOVehicleAdvert advert, decimal budget, DOVehicleAdvertDealershipSpend currentMonthlySpend)
        {
            return currentMonthlySpend.TotalSpend + advert.ApplicableDailyBudget <= budget;
        }

        /// <summary>
        /// What is left of the monthly budget spread over the days left in the month (today included);
        /// zero when that falls under the channel's minimum daily budget.
        /// </summary>
        protected decimal CalculateEffectiveTotalDailyBudget(decimal effectiveMonthlyBudget, DOVehicleAdvertDealershipSpend currentMonthlySpend, decimal minimumDailyBudget, DateTime currentDate)
        {
            int daysLeft = DateTime.DaysInMonth(currentDate.Year, currentDate.Month) - currentDate.Day + 1;
            decimal dailyBudget = (effectiveMonthlyBudget - currentMonthlySpend.TotalSpend) / daysLeft;
            return dailyBudget < minimumDailyBudget ? decimal.Zero : dailyBudget;
        }

        /// <summary>
        /// Adverts of the channel ({0}) with a campaign, not removed ({1}) before the cutoff ({2}), of the dealership ({3}).
        /// </summary>
        public virtual string GetVehicleAdvertTransactionQuery() => DOVehicleAdvert.FilterAdvertsNotRemovedInLastMonth;

        public virtual DOCampaignReportBase LocateCampaignReport(List<DOCampaignReportBase> reports, DOVehicleAdvert ad)
        {
            return reports.Find(r => r.CampaignId.ToString() == ad.CampaignId);
        }

        public abstract DOCampaignBase GetCampaign(long campaignId);
        public abstract List<DOCampaignBase> GetCampaigns();
        public abstract List<DOCampaignBase> GetCampaigns(CampaignStatus inStatusFilter);
        public abstract decimal CalculateOverallDealershipBudget(DOCompany dealership);
        public abstract decimal CalculateCurrentlyPublishedDailyBudgetTotal(List<DOCampaignBase> campaigns, DOCompany dealership, DOBaseCollection vehicleAdverts);
        public abstract decimal CalculateEffectiveTotalDailyBudget(decimal effectiveMonthlyBudget, DOVehicleAdvertDealershipSpend currentMonthlySpend, DateTime currentDate);
        public abstract bool HasPopulatedClientAccountId(DOAdvertisingConfig config);
        public abstract void EffectivelyPauseCampaigns(DOBaseCollection adverts, List<DOCampaignBase> campaigns);
        public abstract void EnableCampaign(long campaignId, DateTime endDate);
        public abstract void EnableCampaignWithBudgetUpdate(DOCampaignBase campaign, DateTime endDate, DOVehicleAdvert vehicleAdvert);
        public abstract AdvertChannelType GetApiChannelType();
        public abstract string GetVehicleLinkUrl(DOAdvertisingConfig dealershipConfig);
        public abstract void PauseCampaign(DOCampaignBase campaign);
        public abstract void PauseCampaign(string campaignId);
        public abstract void PerformPreDailyTasks(DOCompany dealership);
        public abstract void PublishCampaignInitial(DOAdvertisingConfig dealershipConfig, DateTime currentDate, DOVehicleAdvertDealershipSpend currentMonthlySpend, decimal effectiveOverallBudget, ref decimal currentlyPublishedBudget, decimal totalDailyBudget, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, ref DOCampaignBase campaign);
        public abstract void RemoveCampaign(long campaignId);
        public abstract void RepublishAdvert(DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, DOCampaignBase campaign, bool autoPause);
        public abstract void UpdateBudget(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign);
        public abstract void UpdateCampaignEndDate(DOCampaignBase sourceCampaign, DateTime endDate);
        public abstract void UpdateDemographicsAndLocationTargeting(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign);
        public abstract List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo, DOBaseCollection adverts);
    }
}
