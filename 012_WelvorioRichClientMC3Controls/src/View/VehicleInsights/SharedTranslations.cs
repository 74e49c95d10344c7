namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the listing performance view, whose resource file is not in the
    /// source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class SharedTranslations
    {
        internal static string AverageCPCFormatter => string.Empty;
        internal static string DateFormatter => string.Empty;
        internal static string adConnectPerformance => string.Empty;
        internal static string averageCPC => string.Empty;
        internal static string fbRef => string.Empty;
        internal static string featuredAdverts => string.Empty;
        internal static string googleRef => string.Empty;
        internal static string lblClicksOut_Format => string.Empty;
        internal static string lblFBClicksOut => string.Empty;
        internal static string lblGoogleClicksOut => string.Empty;
        internal static string needACarPerformance => string.Empty;
        internal static string semicolon => string.Empty;
        internal static string spend => string.Empty;
        internal static string standardAdverts => string.Empty;
        internal static string superFeaturedAdverts => string.Empty;
        internal static string tmPerformance => string.Empty;
        internal static string wordsInWeek => string.Empty;
    }
}
