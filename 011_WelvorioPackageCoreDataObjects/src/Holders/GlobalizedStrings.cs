namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOVehicleImpHold.cs name; none is decoded
    /// here, each is empty.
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
