namespace GarveRo.Resources
{
    /// <summary>
    /// Holder of the hidden strings that DOOpportunityActivityReporting.cs names; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class WMLanguage
    {
        internal static class Current
        {
            internal static string EnquiryText => string.Empty;
            internal static string FeedbackText => string.Empty;
            internal static string FinanceAppText => string.Empty;
            internal static string FinanceCalcText => string.Empty;
            internal static string FollowUpText => string.Empty;
            internal static string IncomingEmailText => string.Empty;
            internal static string IncomingSMSText => string.Empty;
            internal static string NoteText => string.Empty;
            internal static string OutgoingEmailText => string.Empty;
            internal static string OutgoingSMSText => string.Empty;
            internal static string PriceMyTradeText => string.Empty;
            internal static string QuoteText => string.Empty;
            internal static string SaleText => string.Empty;
            internal static string TestDriveText => string.Empty;
            internal static string VehicleWantedText => string.Empty;
        }
    }
}
