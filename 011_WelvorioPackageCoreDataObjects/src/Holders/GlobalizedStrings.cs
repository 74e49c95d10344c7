namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOVehicleImpHold.cs name: the separator holds its value; the numbered texts (Text_N) say nothing of what they hold and stay empty.
    /// </summary>
    internal static class GlobalizedStrings
    {
        internal static class DVehicleImpHoldTexts_Text_3
        {
            internal static string Value => string.Empty;
        }
        internal static class DVehicleImpHoldTexts_Text_4
        {
            internal static string Value => string.Empty;
        }
        internal static class DVehicleImpHoldTexts_Text_5
        {
            internal static string Value => string.Empty;
        }
        internal static class DVehicleImpHoldTexts_Text_7
        {
            internal static string Value => string.Empty;
        }
        internal static class DVehicleImpHoldTexts_Text_8
        {
            internal static string Value => string.Empty;
        }
        internal static class DVehicleImpHoldTexts_Text_9
        {
            internal static string Value => string.Empty;
        }
        internal static class Text_Comma
        {
            internal static string Value => ",";
        }
    }
}
