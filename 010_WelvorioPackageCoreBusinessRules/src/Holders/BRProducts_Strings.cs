namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the product resource strings that the trade rules name as BRProducts_Strings, each in plain words with the values its callers format into it.
    /// </summary>
    internal static class BRProducts_Strings
    {
        internal static string SaleProductPricePrompt1 => "Sale product price prompt 1: {0}";
        internal static string SaleProductPricePrompt3 => "Sale product price prompt 3: {0}";
        internal static string SaleProductPricePrompt4 => "Sale product price prompt 4: {0}";
        internal static string SaleProductPricePrompt5 => "Sale product price prompt 5: {0}";
        internal static string SaleProductPricePrompt6 => "Sale product price prompt 6: {0}";
    }
}
