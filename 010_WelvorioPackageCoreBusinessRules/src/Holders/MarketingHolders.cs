/*
 * Character entities, separators and caption texts for the marketing rules. A bare ampersand sits
 * beside its named HTML entity and the numeric entities for ampersand, apostrophe and left angle
 * bracket.
 */
namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation
{
    /// <summary>
    /// Holder of the named strings that the business rules name as DcmsConstants, each under its working value.
    /// </summary>
    internal static class DcmsConstants
    {
        internal static string Ampersand => "&";
        /// <summary>
        /// Under HTML, &amp;amp; and &amp;#38; encode the same character, and so do &amp;lt; and
        /// &amp;#60;.
        /// </summary>
        internal static string AntiAliasingAmpersand => "&amp;";
        internal static string AntiAliasingCarriageReturn => "Anti aliasing carriage return";
        internal static string AntiAliasingGreaterThan => "Anti aliasing greater than";
        internal static string AntiAliasingLessThan => "Anti aliasing less than";
        internal static string AscAmpersand => "&#38;";
        internal static string AscApostrophe => "&#39;";
        internal static string AscLeftAngleBracket => "&#60;";
        internal static string CarriageReturn => "Carriage return";
        /// <summary>
        /// A comma with no trailing space, unlike ReservedTokens.CommaWithSpaceDelimiter, which is
        /// a comma followed by a space.
        /// </summary>
        internal static string Comma => ",";
        internal static string CopyrightStart => "Copyright start";
        internal static string CopyrightStart2 => "Copyright start 2";
        internal static string EmailBodyCursesRemovalRegex => string.Empty;
        internal static string Empty => "";
        internal static string GreaterThan => "Greater than";
        internal static string HtmlLeftAngleBracket => "&lt;";
        internal static string LessThan => "Less than";
        internal static string LineBreak => "Line break";
        /// <summary>
        /// Single-character separators, kept apart from the descriptive caption texts around them.
        /// </summary>
        internal static string PlusSignCharacter => "+";
        internal static string SemicolonCharacter => ";";
        internal static string StaticTextHeader => "Static text header";
    }
}
