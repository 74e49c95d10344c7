namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOCountry.cs, DOFinanceCalculation.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Language
    {
        internal static string DisplayText_1 => string.Empty;
        internal static string DisplayText_10 => string.Empty;
        internal static string DisplayText_11 => string.Empty;
        internal static string DisplayText_12 => string.Empty;
        internal static string DisplayText_13 => string.Empty;
        internal static string DisplayText_14 => string.Empty;
        internal static string DisplayText_15 => string.Empty;
        internal static string DisplayText_16 => string.Empty;
        internal static string DisplayText_2 => string.Empty;
        internal static string DisplayText_3 => string.Empty;
        internal static string DisplayText_4 => string.Empty;
        internal static string DisplayText_5 => string.Empty;
        internal static string DisplayText_6 => string.Empty;
        internal static string DisplayText_7 => string.Empty;
        internal static string DisplayText_8 => string.Empty;
        internal static string DisplayText_9 => string.Empty;
    }
}
