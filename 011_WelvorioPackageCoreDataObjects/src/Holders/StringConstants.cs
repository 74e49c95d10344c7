namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DataObjects.Sale.cs name, each under its working value.
    /// </summary>
    internal static class StringConstants
    {
        internal static string CommonWordComma => "Common word comma";
        internal static string IntegrationWordFinAppNumber => "Integration word fin app number: {0}";
        internal static string IntegrationWordNewFinApp => "Integration word new fin app";
        internal static string SalesModuleWordNewQuote => "Sales module word new quote";
        internal static string SalesModuleWordNewSale => "Sales module word new sale";
        internal static string SalesModuleWordQuoteNumber => "Sales module word quote number: {0}";
        internal static string SalesModuleWordSale => "Sales module word sale: ";
        internal static string SalesModuleWordSaleNumber => "Sales module word sale number: {0}";
    }
}
