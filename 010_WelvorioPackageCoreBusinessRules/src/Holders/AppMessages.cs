namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// The messages that the business rules name as AppMessages.
    /// </summary>
    internal static class AppMessages
    {
        internal static string AP507VALIDATEQUOTEPRIMARYCUSTOMERNOTFILLED => "The sale has no primary customer.";
        internal static string APDEALERZONEPRODUCTORDERNOMINEEADDRESSLINE2MASK => ", {0}";

        internal static string ToMessage(this string message) => message;
    }
}
