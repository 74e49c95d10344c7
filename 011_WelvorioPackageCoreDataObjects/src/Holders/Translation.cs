namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOVehicleStatsContainer.cs name, each under its working value.
    /// </summary>
    internal static class Translation
    {
        internal static string ADVERT => "Advert";
        internal static string COLON => ": ";
        internal static string LESS_THAN_100_IMP => "< 100";
        internal static string LETTER_K => "k";
        internal static string NONE => "NONE";
        internal static string ONE_DEC_PLACE_STRING_FORMAT => "0.0";
        internal static string STATS => "Stats";
    }
}
