namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the sale resource strings that the trade rules name as BRSales_Strings; the
    /// resources are not in the source, so each is empty.
    /// </summary>
    internal static class BRSales_Strings
    {
        internal static string SaleTradeInAmountWarning => string.Empty;
        internal static string SaleTradeInEncumbranceWarning => string.Empty;
        internal static string SaleVehiclePricePrompt => string.Empty;
    }
}
