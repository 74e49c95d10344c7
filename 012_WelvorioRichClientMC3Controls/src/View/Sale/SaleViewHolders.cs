namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that the sale's trade-in row (PassengerSaleVehiclePurchase) raises; the sale form
    /// (015) compares them under CommandText. Each is its own name.
    /// </summary>
    public static class CommandNames
    {
        public const string PurchasedCheckUpdateTradeInAndEncumbrance = "PurchasedCheckUpdateTradeInAndEncumbrance";
        public const string FetchFinancialSummary = "FetchFinancialSummary";
        public const string ViewVehicle = "ViewVehicle";
    }

    /// <summary>
    /// Command that the quote's insurance view (PassengerQuoteProductInsurance) raises when a price
    /// changes, so that the encashment amount is recalculated. Its own name.
    /// </summary>
    public static class SalePriceBinder
    {
        public const string CommandUpdateEncashmentAmount = "CommandUpdateEncashmentAmount";
    }

    /// <summary>
    /// Texts of the sale product quote view, whose resource file is not in the source: each holds what its name says.
    /// </summary>
    internal static class CommonTexts
    {
        internal static string OptionPleaseSelect => "Option please select";
    }
}
