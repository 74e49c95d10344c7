namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOVehicleStatsContainer.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Translation
    {
        internal static string ADVERT => string.Empty;
        internal static string COLON => string.Empty;
        internal static string LESS_THAN_100_IMP => string.Empty;
        internal static string LETTER_K => string.Empty;
        internal static string NONE => string.Empty;
        internal static string ONE_DEC_PLACE_STRING_FORMAT => string.Empty;
        internal static string STATS => string.Empty;
    }
}
