/*
 * Facebook campaign report figures, bounded by the date range they cover.
 */
using System;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOFacebookCampaignReport : DOCampaignReportBase
    {
        public DateTime ReportDateFrom { get; set; }
        public DateTime ReportDateTo { get; set; }
    }
}
