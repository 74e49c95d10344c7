namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class SSystem
    {
        internal static class SSystemLanguage
        {
            internal static string FormatCountLimit => "Format count limit {0}";
            internal static string FormatDecimalPale => "0.00";
            internal static string LabelIncGSTPrice => "Inc GST price: ";
            internal static string LabelUnlimited => "Label unlimited";
            internal static string LabelWarningLimitNotSame => "Label warning limit not same";
            internal static string LabelWarningUnitPriceInformationNotVailable => "Label warning unit price information not vailable";
            internal static string MessageFormatAutobaseListingConfig => "Format autobase listing config {0} {1} {2}";
            internal static string MessageWarningApplyLimit => "Warning apply limit";
            internal static string MessageWarningContinue => "Warning continue";
            internal static string StringSuffixEach => " each";
            internal static string StringSuffixMultipleItem => "String suffix multiple item";
            internal static string StringVlaidationSelectOption => "String vlaidation select option";
        }
    }
}
