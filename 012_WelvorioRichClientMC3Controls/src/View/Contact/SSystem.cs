/*
 * Fixed English format strings and labels, reached through the nested SSystemLanguage class, with
 * each property returning the same literal on every read.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class SSystem
    {
        internal static class SSystemLanguage
        {
            /// <summary>
            /// {0} takes the count through string.Format, so 5 gives "5 listings".
            /// </summary>
            internal static string FormatCountLimit => "{0} listings";
            /// <summary>
            /// A .NET custom numeric format with two fixed decimals, so 5 formats as "5.00".
            /// </summary>
            internal static string FormatDecimalPale => "0.00";
            internal static string LabelIncGSTPrice => "Inc GST price: ";
            internal static string LabelUnlimited => "Unlimited";
            internal static string LabelWarningLimitNotSame => "The limit differs from the product's limit.";
            internal static string LabelWarningUnitPriceInformationNotVailable => "Unit price not available";
            /// <summary>
            /// {0} is a count, {1} a suffix and {2} a price; formatting with 3, "s" and "10.00"
            /// yields "3 listings will be charged at 10.00.".
            /// </summary>
            internal static string MessageFormatAutobaseListingConfig => "{0} listing{1} will be charged at {2}.";
            internal static string MessageWarningApplyLimit => "Apply limit";
            internal static string MessageWarningContinue => "Do you want to continue?";
            internal static string StringSuffixEach => " each";
            internal static string StringSuffixMultipleItem => "s";
            internal static string StringVlaidationSelectOption => "Select an option.";
        }
    }
}
