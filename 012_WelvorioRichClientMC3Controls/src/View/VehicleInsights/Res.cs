/*
 * Each member is a static property with an expression body that returns a fixed literal. Every
 * read gives the same text, so callers get captions, labels and format patterns with no lookup and
 * no shared state.
 */
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the website performance view, whose resource file is not in the
    /// source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Res
    {
        internal static string WebsitePerformance_ComboCaption_28Days => "28 days";
        internal static string WebsitePerformance_ComboCaption_7Days => "Combo caption 7 days";
        internal static string WebsitePerformance_ComboCaption_LeadCount => "Leads";
        /// <summary>
        /// In this custom date pattern, dd is the two-digit day, MMM is the culture's abbreviated
        /// month name and yyyy is the four-digit year, so the month text follows the formatting
        /// culture.
        /// </summary>
        internal static string WebsitePerformance_ComboCaption_MeasurementPeriodFormat => "dd MMM yyyy";
        internal static string WebsitePerformance_ComboCaption_SearchRefers => "Search referrals";
        internal static string WebsitePerformance_ComboCaption_WebsiteEnquiries => "Website enquiries";
        internal static string WebsitePerformance_GroupByWeek => "group";
        internal static string WebsitePerformance_GuiLabelColorFormat => "Gui label color format";
        /// <summary>
        /// This is a separator of a colon and a space.
        /// </summary>
        internal static string WebsitePerformance_GuiLabelFormat => ": ";
        /// <summary>
        /// This is a composite format with two placeholders, so string.Format needs at least two
        /// arguments or it throws a FormatException.
        /// </summary>
        internal static string WebsitePerformance_GuiLabelNameFormat => "Gui label name {0} {1}";
        internal static string WebsitePerformance_GuiLabelTitleFormat => "Gui label title format";
        internal static string WebsitePerformance_PhantomSeries => "Phantom series";
        internal static string WebsitePerformance_PointGroupByName => "PointGroupBy";
        /// <summary>
        /// This has a single placeholder, filled by the first format argument.
        /// </summary>
        internal static string WebsitePerformance_SeriesNameFormat => "Series name {0}";
        internal static string WebsitePerformance_SeriesName_AdViews => "Series name ad views";
        internal static string WebsitePerformance_SeriesName_WebsiteEnquiries => "Series name website enquiries";
        internal static string WebsitePerformance_label_NoRefers => "No referrals";
        /// <summary>
        /// In a custom date format the slash stands for the culture's date separator, so the output
        /// may use a separator other than a slash.
        /// </summary>
        internal static string Welvorio_UxDateFormat => "dd/MM/yyyy";
    }
}
