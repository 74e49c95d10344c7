namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class EmailBrowserStrings
    {
        internal static string GalmedexSOL => "Galmedex SOL";
    }
}
