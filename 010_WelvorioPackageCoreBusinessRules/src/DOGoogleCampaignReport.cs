/*
 * Google campaign report figures plus the budget, the campaign's start and end dates, and a status
 * typed by the Google advertising manager's CampaignStatusFilter.
 */
using System;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOGoogleCampaignReport : DOCampaignReportBase
    {
        public decimal BudgetDollars { get; set; }
        public DateTime CampaignStartDate { get; set; }
        public DateTime CampaignEndDate { get; set; }
        public Advertising.Implementation.AdvertisingManagerGoogle.CampaignStatusFilter CampaignStatus { get; set; }
    }
}
