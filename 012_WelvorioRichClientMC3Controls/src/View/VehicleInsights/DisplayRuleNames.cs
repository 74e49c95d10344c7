namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the listing performance view, whose resource file is not in the
    /// source. Each string holds the plain text its name says.
    /// </summary>
    internal static class DisplayRuleNames
    {
        internal static string DisplayToDateString => " to ";
    }
}
