namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as DcmsConstants; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class DcmsConstants
    {
        internal static string Ampersand => string.Empty;
        internal static string AntiAliasingAmpersand => string.Empty;
        internal static string AntiAliasingCarriageReturn => string.Empty;
        internal static string AntiAliasingGreaterThan => string.Empty;
        internal static string AntiAliasingLessThan => string.Empty;
        internal static string AscAmpersand => string.Empty;
        internal static string AscApostrophe => string.Empty;
        internal static string AscLeftAngleBracket => string.Empty;
        internal static string CarriageReturn => string.Empty;
        internal static string Comma => string.Empty;
        internal static string CopyrightStart => string.Empty;
        internal static string CopyrightStart2 => string.Empty;
        internal static string EmailBodyCursesRemovalRegex => string.Empty;
        internal static string Empty => string.Empty;
        internal static string GreaterThan => string.Empty;
        internal static string HtmlLeftAngleBracket => string.Empty;
        internal static string LessThan => string.Empty;
        internal static string LineBreak => string.Empty;
        internal static string PlusSignCharacter => string.Empty;
        internal static string SemicolonCharacter => string.Empty;
        internal static string StaticTextHeader => string.Empty;
    }
}
