namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden messages that the business rules name as AppMessages; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class AppMessages
    {
        internal static string AP507VALIDATEQUOTEPRIMARYCUSTOMERNOTFILLED => string.Empty;
        internal static string APDEALERZONEPRODUCTORDERNOMINEEADDRESSLINE2MASK => string.Empty;

        internal static string ToMessage(this string message) => message;
    }
}
