namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOCountry.cs, DOExportVehicle.cs, DOFinanceCalculation.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Language
    {
        internal static class Strings
        {
            internal static string GetGen_33() => string.Empty;
            internal static string GetGen_34() => string.Empty;
            internal static string GetMsg_1143() => string.Empty;
            internal static string GetMsg_1146() => string.Empty;
            internal static string GetMsg_1236() => string.Empty;
        }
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
