namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Commands that the quote view (012 PassengerQuoteBasics) sends. Each carries its own name, so
    /// that they stay distinct.
    /// </summary>
    public partial class ViewCommands
    {
        public const string BusManagerRefresh = "BusManagerRefresh";
        public const string CustomerCallLogBasicSearch = "CustomerCallLogBasicSearch";
        public const string LookupExternalAddLookupCommand = "LookupExternalAddLookupCommand";
        public const string QuoteLogCall = "QuoteLogCall";
        public const string SaleCommunication = "SaleCommunication";
        public const string SaleQuoteCallLogBasicSearch = "SaleQuoteCallLogBasicSearch";
    }
}
