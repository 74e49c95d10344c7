namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>Ids of the date range presets; a report parameter set names its preselected preset by one of these in Comment.</summary>
    internal static class CommonGuid
    {
        internal const string TODAY = "6f1c2a10-0d1e-4b7a-9c01-000000000001";
        internal const string THIS_MONTH = "6f1c2a10-0d1e-4b7a-9c01-000000000002";
        internal const string PREVIOUS_MONTH = "6f1c2a10-0d1e-4b7a-9c01-000000000003";
        internal const string THIS_WEEK = "6f1c2a10-0d1e-4b7a-9c01-000000000004";
        internal const string PREVIOUS_WEEK = "6f1c2a10-0d1e-4b7a-9c01-000000000005";
        internal const string ALL = "6f1c2a10-0d1e-4b7a-9c01-000000000006";
    }
}
