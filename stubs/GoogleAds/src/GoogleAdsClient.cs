// Stand-in for the Google Ads service client, which is not rebuilt here: it reaches no ad platform,
// so an account answers with no campaigns and no spend, and every change to a campaign fails.
using System;
using System.Collections.Generic;

namespace GoogleAds
{
    /// <summary>
    /// A campaign as the ad platform reports it; ids are the platform's numeric campaign ids.
    /// </summary>
    public class GoogleAdsCampaign
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public string ServingStatus { get; set; }
        public decimal DailyBudget { get; set; }
        public DateTime EndDate { get; set; }
    }

    /// <summary>
    /// One campaign's figures over a report period.
    /// </summary>
    public class GoogleAdsCampaignReport
    {
        public long CampaignId { get; set; }
        public decimal Cost { get; set; }
        public int Clicks { get; set; }
        public int Impressions { get; set; }
    }

    /// <summary>
    /// Client of one customer (advertiser) account.
    /// </summary>
    public class GoogleAdsClient
    {
        public GoogleAdsClient(string customerId)
        {
            CustomerId = customerId;
        }

        public string CustomerId { get; }

        public List<GoogleAdsCampaign> GetCampaigns() => new List<GoogleAdsCampaign>();

        public List<GoogleAdsCampaignReport> GetCampaignReports(DateTime dateFrom, DateTime dateTo) => new List<GoogleAdsCampaignReport>();

        /// <summary>
        /// Creates the campaign and returns its new id.
        /// </summary>
        public long AddCampaign(GoogleAdsCampaign campaign) => throw NoService();

        public void MutateCampaign(GoogleAdsCampaign campaign) => throw NoService();

        public void RemoveCampaign(long campaignId) => throw NoService();

        static Exception NoService() => new NotSupportedException("No Google Ads service is available to change campaigns.");
    }
}
