namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Commands that a sale signing row (PassengerSaleSigningItem) sends to its host. Each carries its
    /// own name, so that they stay distinct.
    /// </summary>
    public static class AppCommandConstants
    {
        public const string PassengerCancelSignSale = "PassengerCancelSignSale";
        internal const string RefreshPassengerSaleSigningOnNR = "RefreshPassengerSaleSigningOnNR";
        public const string PassengerDigitalSign = "PassengerDigitalSign";
        internal const string RemoveSale = "RemoveSale";
        public const string TryAgainReactDigitalSign = "TryAgainReactDigitalSign";
    }
}
