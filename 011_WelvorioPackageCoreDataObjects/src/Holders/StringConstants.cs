namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DataObjects.Sale.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class StringConstants
    {
        internal static string CommonWordComma => string.Empty;
        internal static string IntegrationWordFinAppNumber => string.Empty;
        internal static string IntegrationWordNewFinApp => string.Empty;
        internal static string SalesModuleWordNewQuote => string.Empty;
        internal static string SalesModuleWordNewSale => string.Empty;
        internal static string SalesModuleWordQuoteNumber => string.Empty;
        internal static string SalesModuleWordSale => string.Empty;
        internal static string SalesModuleWordSaleNumber => string.Empty;
    }
}
