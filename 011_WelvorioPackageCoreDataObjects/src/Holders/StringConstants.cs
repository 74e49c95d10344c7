namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DataObjects.Sale.cs name, each under its working value.
    /// </summary>
    internal static class StringConstants
    {
        internal static string CommonWordComma => ", ";
        internal static string IntegrationWordFinAppNumber => "Finance application {0}";
        internal static string IntegrationWordNewFinApp => "New finance application";
        internal static string SalesModuleWordNewQuote => "New quote";
        internal static string SalesModuleWordNewSale => "New sale";
        internal static string SalesModuleWordQuoteNumber => "Quote {0}";
        internal static string SalesModuleWordSale => "Sale ";
        internal static string SalesModuleWordSaleNumber => "Sale {0}";
    }
}
