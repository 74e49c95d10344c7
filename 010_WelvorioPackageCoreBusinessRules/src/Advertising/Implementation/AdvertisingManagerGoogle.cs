/*
 * Connects vehicle adverts to Google Ads campaigns in a single customer account, converting
 * between DOCampaignBase and GoogleAdsCampaign in both directions. Each lookup fetches the
 * account's full campaign list and filters it locally. Status, budget and end-date changes copy
 * the fields onto the campaign object and send the whole converted campaign through
 * MutateCampaign. Initial publishing creates an already enabled campaign, links its ID to the
 * advert, saves the advert and then adds its daily budget to the caller's running total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using GoogleAds;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// Google channel: one campaign per vehicle advert in the dealership's Google Ads customer account.
    /// </summary>
    public class AdvertisingManagerGoogle : AdvertChannelBudgetBase
    {
        readonly DOGoogleAdwordsSettings _config;
        /// <summary>
        /// Bound to ClientCustomerID when constructed, so every call on this instance targets that
        /// one customer account.
        /// </summary>
        readonly GoogleAdsClient _client;

        public AdvertisingManagerGoogle(DOGoogleAdwordsSettings config, UserSessionContextBase userSession, CancellationToken cancellationToken)
            : base(userSession, null, cancellationToken)
        {
            this.UrlRefId = "google";
            _config = config;
            _client = new GoogleAdsClient(config.ClientCustomerID);
        }

        /// <summary>
        /// TryParse results are ignored: an unrecognised status string leaves the enum at its
        /// default (zero) value rather than throwing.
        /// </summary>
        static DOCampaignBase ToCampaign(GoogleAdsCampaign campaign)
        {
            Enum.TryParse(campaign.Status, out CampaignStatus status);
            Enum.TryParse(campaign.ServingStatus, out ServingStatus servingStatus);
            return new DOCampaignBase { ChannelType = AdvertChannelType.Google, CampaignId = campaign.Id.ToString(), Name = campaign.Name, DailyBudget = campaign.DailyBudget, EndDate = campaign.EndDate, ActualStatus = status, ServingStatus = servingStatus };
        }

        /// <summary>
        /// long.Parse throws on an empty or non-numeric CampaignId. Statuses go out as enum names,
        /// the same form ToCampaign parses back.
        /// </summary>
        static GoogleAdsCampaign ToGoogle(DOCampaignBase campaign)
        {
            return new GoogleAdsCampaign { Id = long.Parse(campaign.CampaignId), Name = campaign.Name, DailyBudget = campaign.DailyBudget, EndDate = campaign.EndDate, Status = campaign.ActualStatus.ToString(), ServingStatus = campaign.ServingStatus.ToString() };
        }

        /// <summary>
        /// Returns null when no campaign matches. The match compares strings, and ToCampaign builds
        /// them with Id.ToString(), so 42 matches "42".
        /// </summary>
        public override DOCampaignBase GetCampaign(long campaignId) => GetCampaigns().Find(c => c.CampaignId == campaignId.ToString());

        public override List<DOCampaignBase> GetCampaigns() => _client.GetCampaigns().Select(ToCampaign).ToList();

        public override List<DOCampaignBase> GetCampaigns(CampaignStatus inStatusFilter) => GetCampaigns().Where(c => c.ActualStatus == inStatusFilter).ToList();

        public override decimal CalculateOverallDealershipBudget(DOCompany dealership) => dealership.ContactExtDealership.GoogTotalMonthBudget;

        public override decimal CalculateCurrentlyPublishedDailyBudgetTotal(List<DOCampaignBase> campaigns, DOCompany dealership, DOBaseCollection vehicleAdverts)
        {
            // Only ENABLED campaigns count: enabled budgets of 5 and 7 plus a paused 10 give 12.
            return campaigns.Where(c => c.ActualStatus == CampaignStatus.ENABLED).Sum(c => c.DailyBudget);
        }

        public override decimal CalculateEffectiveTotalDailyBudget(decimal effectiveMonthlyBudget, DOVehicleAdvertDealershipSpend currentMonthlySpend, DateTime currentDate)
        {
            return base.CalculateEffectiveTotalDailyBudget(effectiveMonthlyBudget, currentMonthlySpend, DOVehicleAdvert.GoogleMinimumDailyBudget, currentDate);
        }

        public override bool HasPopulatedClientAccountId(DOAdvertisingConfig config) => config.HasGoogleAdvertisingAbility;

        public override void EffectivelyPauseCampaigns(DOBaseCollection adverts, List<DOCampaignBase> campaigns)
        {
            // Each PauseCampaign(string) call fetches the full campaign list again to find that
            // one campaign.
            foreach (DOVehicleAdvert advert in adverts)
            {
                PauseCampaign(advert.CampaignId);
            }
        }

        public override void EnableCampaign(long campaignId, DateTime endDate)
        {
            // When the ID is not found, a stub carrying only the ID is mutated, so its name and
            // budget go out at their defaults.
            var campaign = GetCampaign(campaignId) ?? new DOCampaignBase { CampaignId = campaignId.ToString() };
            campaign.ActualStatus = CampaignStatus.ENABLED;
            campaign.EndDate = endDate;
            _client.MutateCampaign(ToGoogle(campaign));
        }

        /// <summary>
        /// The caller's campaign object is changed in place, so it reflects the enabled status, end
        /// date and new budget afterwards.
        /// </summary>
        public override void EnableCampaignWithBudgetUpdate(DOCampaignBase campaign, DateTime endDate, DOVehicleAdvert vehicleAdvert)
        {
            campaign.ActualStatus = CampaignStatus.ENABLED;
            campaign.EndDate = endDate;
            campaign.DailyBudget = vehicleAdvert.ApplicableDailyBudget;
            _client.MutateCampaign(ToGoogle(campaign));
        }

        public override AdvertChannelType GetApiChannelType() => AdvertChannelType.Google;

        public override string GetVehicleLinkUrl(DOAdvertisingConfig dealershipConfig) => dealershipConfig.GoogleConfig.VehicleLinkUrl;

        public override void PauseCampaign(DOCampaignBase campaign)
        {
            campaign.ActualStatus = CampaignStatus.PAUSED;
            _client.MutateCampaign(ToGoogle(campaign));
        }

        public override void PauseCampaign(string campaignId)
        {
            // Takes the same stub fallback as EnableCampaign when the ID is not found; the ID must
            // parse as a long.
            PauseCampaign(GetCampaign(long.Parse(campaignId)) ?? new DOCampaignBase { CampaignId = campaignId });
        }

        public override void PerformPreDailyTasks(DOCompany dealership)
        {
        }

        public override void PublishCampaignInitial(DOAdvertisingConfig dealershipConfig, DateTime currentDate, DOVehicleAdvertDealershipSpend currentMonthlySpend, decimal effectiveOverallBudget, ref decimal currentlyPublishedBudget, decimal totalDailyBudget, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, ref DOCampaignBase campaign)
        {
            // Unlike the base checks, the advert must also fit the remaining daily headroom: with
            // 40 already published, a 15 budget and a 50 total, 55 exceeds 50 and nothing is
            // created.
            if (vehicleAdvert.IsTotalSpendWithinVehicleBudget() && IsCampaignWithinTotalMonthlyBudget(vehicleAdvert, effectiveOverallBudget, currentMonthlySpend)
                && currentlyPublishedBudget + vehicleAdvert.ApplicableDailyBudget <= totalDailyBudget)
            {
                // The campaign is created enabled straight away, named after the vehicle's
                // ToString().
                var newCampaign = new GoogleAdsCampaign { Name = vehicleAdvert.Vehicle.ToString(), Status = CampaignStatus.ENABLED.ToString(), DailyBudget = vehicleAdvert.ApplicableDailyBudget, EndDate = campaignEndDate };
                // The returned ID is set before conversion, so the campaign handed back carries a
                // real CampaignId.
                newCampaign.Id = _client.AddCampaign(newCampaign);
                campaign = ToCampaign(newCampaign);

                vehicleAdvert.CampaignId = campaign.CampaignId;
                vehicleAdvert.CurrentStatus = AdvertStatus.Published;
                // The save runs after the remote campaign exists; if it throws, the Google
                // campaign stays created but the advert row is not updated.
                new BRAdvertising(CurrentUserSession, CurrentConnectionAdapter).SaveVehicleAdvert(null, vehicleAdvert);
                // The running total grows only when a campaign was created, so later adverts in
                // the same pass see less headroom.
                currentlyPublishedBudget += vehicleAdvert.ApplicableDailyBudget;
            }
        }

        public override void RemoveCampaign(long campaignId) => _client.RemoveCampaign(campaignId);

        public override void RepublishAdvert(DOAdvertisingConfig dealershipConfig, DOVehicleAdvert vehicleAdvert, DateTime campaignEndDate, DOCampaignBase campaign, bool autoPause)
        {
            // One mutate sets status, end date and budget together; autoPause leaves the campaign
            // paused instead of enabled.
            campaign.ActualStatus = autoPause ? CampaignStatus.PAUSED : CampaignStatus.ENABLED;
            campaign.EndDate = campaignEndDate;
            campaign.DailyBudget = vehicleAdvert.ApplicableDailyBudget;
            _client.MutateCampaign(ToGoogle(campaign));

            // The Published status is saved only after the mutate returns, so a failed mutate
            // leaves the stored status unchanged.
            vehicleAdvert.CurrentStatus = AdvertStatus.Published;
            new BRAdvertising(CurrentUserSession, CurrentConnectionAdapter).SaveVehicleAdvert(null, vehicleAdvert);
        }

        public override void UpdateBudget(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign)
        {
            campaign.DailyBudget = vehicleAdvert.ApplicableDailyBudget;
            _client.MutateCampaign(ToGoogle(campaign));
        }

        public override void UpdateCampaignEndDate(DOCampaignBase sourceCampaign, DateTime endDate)
        {
            sourceCampaign.EndDate = endDate;
            _client.MutateCampaign(ToGoogle(sourceCampaign));
        }

        public override void UpdateDemographicsAndLocationTargeting(DOVehicleAdvert vehicleAdvert, DOCampaignBase campaign)
        {
            // Re-sends the campaign as it stands; no field of vehicleAdvert is copied into it.
            _client.MutateCampaign(ToGoogle(campaign));
        }

        public override List<DOCampaignReportBase> GetCriteriaReports(DateTime dateFrom, DateTime dateTo, DOBaseCollection adverts)
        {
            // Reports cover every campaign in the account for the date range, not only those of
            // the given adverts; Cost becomes AmountSpent.
            return _client.GetCampaignReports(dateFrom, dateTo)
                .Select(r => new DOCampaignReportBase { CampaignId = r.CampaignId, AmountSpent = r.Cost, ClickCount = r.Clicks, ImpressionCount = r.Impressions })
                .ToList<DOCampaignReportBase>();
        }
    }
}
