namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the sale resource strings that the trade rules name as BRSales_Strings, each in plain words with the values its callers format into it.
    /// </summary>
    internal static class BRSales_Strings
    {
        internal static string SaleTradeInAmountWarning => "The trade-in amount of {0:N2} was not applied as a payment: enter the trade-in on the sale.\r\n";
        internal static string SaleTradeInEncumbranceWarning => "The trade-in encumbrance of {0:N2} was not applied as a payment: enter it with the trade-in on the sale.\r\n";
        internal static string SaleVehiclePricePrompt => "A vehicle price of {0:N2} was not added: the vehicle is not in stock.\r\n";
    }
}
