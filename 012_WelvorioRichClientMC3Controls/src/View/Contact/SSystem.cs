namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class SSystem
    {
        internal static class SSystemLanguage
        {
            internal static string FormatCountLimit => string.Empty;
            internal static string FormatDecimalPale => string.Empty;
            internal static string LabelIncGSTPrice => string.Empty;
            internal static string LabelUnlimited => string.Empty;
            internal static string LabelWarningLimitNotSame => string.Empty;
            internal static string LabelWarningUnitPriceInformationNotVailable => string.Empty;
            internal static string MessageFormatAutobaseListingConfig => string.Empty;
            internal static string MessageWarningApplyLimit => string.Empty;
            internal static string MessageWarningContinue => string.Empty;
            internal static string StringSuffixEach => string.Empty;
            internal static string StringSuffixMultipleItem => string.Empty;
            internal static string StringVlaidationSelectOption => string.Empty;
        }
    }
}
