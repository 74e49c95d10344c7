namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOCountry.cs, DOExportVehicle.cs, DOFinanceCalculation.cs name, each under its working value.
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
        internal static string DisplayText_1 => "Display text 1";
        internal static string DisplayText_10 => "Display text 10: {0}, {1}, {2}, {3}, {4}, {5}, {6}";
        internal static string DisplayText_11 => "Display text 11: {0}, {1}, {2}, {3}";
        internal static string DisplayText_12 => "Display text 12: {0}, {1}, {2}";
        internal static string DisplayText_13 => "Display text 13: {0}, {1}";
        internal static string DisplayText_14 => "Display text 14: {0}";
        internal static string DisplayText_15 => "Display text 15: {0}, {1}, {2}, {3}, {4}";
        internal static string DisplayText_16 => "Display text 16: {0}, {1}, {2}, {3}";
        internal static string DisplayText_2 => "Display text 2";
        internal static string DisplayText_3 => "Display text 3: {0}";
        internal static string DisplayText_4 => "Display text 4: {0}";
        internal static string DisplayText_5 => "Display text 5";
        internal static string DisplayText_6 => "Display text 6";
        internal static string DisplayText_7 => "Display text 7";
        internal static string DisplayText_8 => "0.##";
        internal static string DisplayText_9 => "Display text 9: {0}, {1}";
    }
}
