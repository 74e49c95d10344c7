namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the product resource strings that the trade rules name as BRProducts_Strings; the
    /// resources are not in the source, so each is empty.
    /// </summary>
    internal static class BRProducts_Strings
    {
        internal static string SaleProductPricePrompt1 => string.Empty;
        internal static string SaleProductPricePrompt3 => string.Empty;
        internal static string SaleProductPricePrompt4 => string.Empty;
        internal static string SaleProductPricePrompt5 => string.Empty;
        internal static string SaleProductPricePrompt6 => string.Empty;
    }
}
