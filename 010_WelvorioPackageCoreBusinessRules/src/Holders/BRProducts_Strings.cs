namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the product resource strings that the trade rules name as BRProducts_Strings, each in plain words with the values its callers format into it.
    /// </summary>
    internal static class BRProducts_Strings
    {
        internal static string SaleProductPricePrompt1 => "The vehicle insurance of {0:N2} was not added: the sale has no vehicle or the product is not set up.\r\n";
        internal static string SaleProductPricePrompt2 => "The clean vehicle fee of {0:N2} was not added: the sale has no vehicle.\r\n";
        internal static string SaleProductPricePrompt3 => "The breakdown insurance of {0:N2} was not added: the sale has no vehicle or the product is not set up.\r\n";
        internal static string SaleProductPricePrompt4 => "The payment insurance of {0:N2} was not added: the product is not set up.\r\n";
        internal static string SaleProductPricePrompt5 => "The equity insurance of {0:N2} was not added: the product is not set up.\r\n";
        internal static string SaleProductPricePrompt6 => "The service plan of {0:N2} was not added: the sale has no vehicle or the product is not set up.\r\n";
    }
}
