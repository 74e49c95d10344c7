namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that a sale signing row (PassengerSaleSigningItem) sends to its host. Each carries its
    /// own name, so that they stay distinct.
    /// </summary>
    internal static class AppCommandConstants
    {
        internal const string PassengerCancelSignSale = "PassengerCancelSignSale";
        internal const string RefreshPassengerSaleSigningOnNR = "RefreshPassengerSaleSigningOnNR";
        internal const string PassengerDigitalSign = "PassengerDigitalSign";
        internal const string RemoveSale = "RemoveSale";
        internal const string TryAgainReactDigitalSign = "TryAgainReactDigitalSign";
    }
}
