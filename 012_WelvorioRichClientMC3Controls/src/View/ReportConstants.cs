namespace Welvorio.RichClient.MC3Controls.View
{
    /// <summary>Control names of the report and parts views.</summary>
    internal static class ReportConstants
    {
        internal const string ReportParamStartDateReportParamView = "ReportParamStartDate";
        internal const string ConsigneeUsageHistoryControl = "PartUsageHistory";
    }
}
