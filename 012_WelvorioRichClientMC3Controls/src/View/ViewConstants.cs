/*
 * Const fields are compiled into each place that reads them, so a changed value reaches callers
 * only when they are rebuilt.
 */
namespace Welvorio.RichClient.MC3Controls.View
{
    /// <summary>Captions shared by the report and parts views.</summary>
    internal static class ViewConstants
    {
        internal const string StartDateTime = "Start:";
        internal const string EndDateTime = "End:";
        internal const string DateRange = "Date Range";
        internal const string Today = "Today";
        internal const string ThisMonth = "This Month";
        internal const string PreviousMonth = "Previous Month";
        internal const string ThisWeek = "This Week";
        internal const string PreviousWeek = "Previous Week";
        internal const string All = "All";
        internal const string Custom = "Custom";
        internal const string View = "View";
        internal const string PartNumberWithColon = "Part Number:";
        /// <summary>
        /// Unlike the captions above, this text has the form of a control name.
        /// </summary>
        internal const string INSIDE_PANEL = "pInside";
    }
}
