namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the listing performance view, whose resource file is not in the
    /// source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class DisplayRuleNames
    {
        internal static string DisplayToDateString => string.Empty;
    }
}
