namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>Names of the date range parameters that a report receives, and of their boxes.</summary>
    internal static class PartShortInfo
    {
        internal const string START_DATE = "StartDate";
        internal const string END_DATE = "EndDate";
        internal const string DATE_RANGE = "DateRange";
    }
}
