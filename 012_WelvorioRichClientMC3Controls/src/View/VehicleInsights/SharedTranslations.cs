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
        internal static string adConnectPerformance => "AdConnect performance";
        internal static string averageCPC => "Average CPC";
        internal static string fbRef => "Facebook referrals";
        internal static string featuredAdverts => "Featured adverts";
        internal static string googleRef => "Google referrals";
        internal static string lblClicksOut_Format => "{0} clicks out";
        internal static string lblFBClicksOut => "Facebook: ";
        internal static string lblGoogleClicksOut => "Google: ";
        internal static string needACarPerformance => "Need a car performance";
        internal static string semicolon => ";";
        internal static string spend => "Spend";
        internal static string standardAdverts => "Standard adverts";
        internal static string superFeaturedAdverts => "Super featured adverts";
        internal static string tmPerformance => "PribeLia performance";
        internal static string wordsInWeek => "Words in week";
    }
}
