namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the website performance view, whose resource file is not in the
    /// source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Res
    {
        internal static string WebsitePerformance_ComboCaption_28Days => string.Empty;
        internal static string WebsitePerformance_ComboCaption_7Days => string.Empty;
        internal static string WebsitePerformance_ComboCaption_LeadCount => string.Empty;
        internal static string WebsitePerformance_ComboCaption_MeasurementPeriodFormat => string.Empty;
        internal static string WebsitePerformance_ComboCaption_SearchRefers => string.Empty;
        internal static string WebsitePerformance_ComboCaption_WebsiteEnquiries => string.Empty;
        internal static string WebsitePerformance_GroupByWeek => string.Empty;
        internal static string WebsitePerformance_GuiLabelColorFormat => string.Empty;
        internal static string WebsitePerformance_GuiLabelFormat => string.Empty;
        internal static string WebsitePerformance_GuiLabelNameFormat => string.Empty;
        internal static string WebsitePerformance_GuiLabelTitleFormat => string.Empty;
        internal static string WebsitePerformance_PhantomSeries => string.Empty;
        internal static string WebsitePerformance_PointGroupByName => string.Empty;
        internal static string WebsitePerformance_SeriesNameFormat => string.Empty;
        internal static string WebsitePerformance_SeriesName_AdViews => string.Empty;
        internal static string WebsitePerformance_SeriesName_WebsiteEnquiries => string.Empty;
        internal static string WebsitePerformance_label_NoRefers => string.Empty;
        internal static string Welvorio_UxDateFormat => string.Empty;
    }
}
