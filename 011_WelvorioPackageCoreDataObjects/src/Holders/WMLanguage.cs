namespace GarveRo.Resources
{
    /// <summary>
    /// Holder of the named strings that DOOpportunityActivityReporting.cs names, each under its working value.
    /// </summary>
    internal static class WMLanguage
    {
        internal static class Current
        {
            internal static string EnquiryText => "Enquiry text";
            internal static string FeedbackText => "Feedback text";
            internal static string FinanceAppText => "Finance app text";
            internal static string FinanceCalcText => "Finance calc text";
            internal static string FollowUpText => "Follow up text";
            internal static string IncomingEmailText => "Incoming email text";
            internal static string IncomingSMSText => "Incoming SMS text";
            internal static string NoteText => "Note text";
            internal static string OutgoingEmailText => "Outgoing email text";
            internal static string OutgoingSMSText => "Outgoing SMS text";
            internal static string PriceMyTradeText => "Price my trade text";
            internal static string QuoteText => "Quote text";
            internal static string SaleText => "Sale text";
            internal static string TestDriveText => "Test drive text";
            internal static string VehicleWantedText => "Vehicle wanted text";
        }
    }
}
