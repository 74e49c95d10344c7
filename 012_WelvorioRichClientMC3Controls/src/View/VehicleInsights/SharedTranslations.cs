namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// Holder for the strings of the listing performance view, whose resource file is not in the
    /// source. Each string holds the plain text its name says.
    /// </summary>
    internal static class SharedTranslations
    {
        internal static string AverageCPCFormatter => "0.00";
        internal static string DateFormatter => "dd MMM yyyy";
        internal static string adConnectPerformance => "Ad connect performance";
        internal static string averageCPC => "Average CPC";
        internal static string fbRef => "Fb ref";
        internal static string featuredAdverts => "Featured adverts";
        internal static string googleRef => "Google ref";
        internal static string lblClicksOut_Format => "Clicks out {0}";
        internal static string lblFBClicksOut => "FB clicks out";
        internal static string lblGoogleClicksOut => "Google clicks out";
        internal static string needACarPerformance => "Need a car performance";
        internal static string semicolon => ";";
        internal static string spend => "Spend";
        internal static string standardAdverts => "Standard adverts";
        internal static string superFeaturedAdverts => "Super featured adverts";
        internal static string tmPerformance => "Tm performance";
        internal static string wordsInWeek => "Words in week";
    }
}
