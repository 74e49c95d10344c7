/*
 * Base figures for a campaign report: spend, clicks, impressions, favourites, emails and feature
 * status. The Facebook and Google report types extend it.
 */
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOCampaignReportBase
    {
        public long CampaignId { get; set; }
        public decimal AmountSpent { get; set; }
        public int ClickCount { get; set; }
        public int ImpressionCount { get; set; }
        public AdvertFeatureFlags FeatureStatus { get; set; } //Featured Or Not.
        public int FavoriteCount { get; set; }
        public int EmailCount { get; set; }
    }

}
