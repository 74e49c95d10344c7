namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the sale resource strings that the trade rules name as BRSales_Strings, each in plain words with the values its callers format into it.
    /// </summary>
    internal static class BRSales_Strings
    {
        internal static string SaleTradeInAmountWarning => "Sale trade in amount warning: {0}";
        internal static string SaleTradeInEncumbranceWarning => "Sale trade in encumbrance warning: {0}";
        internal static string SaleVehiclePricePrompt => "Sale vehicle price prompt: {0}";
    }
}
