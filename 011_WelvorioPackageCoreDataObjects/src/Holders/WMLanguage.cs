/*
 * Activity type display names in a separate namespace, GarveRo.Resources, reached as
 * WMLanguage.Current.Name; each property returns one literal.
 */
namespace GarveRo.Resources
{
    /// <summary>
    /// Holder of the named strings that DOOpportunityActivityReporting.cs names, each under its working value.
    /// </summary>
    internal static class WMLanguage
    {
        /// <summary>
        /// The fifteen values match the Resources.OpportActivity texts one for one; for example,
        /// FinanceAppText and OpportActivityFinanceApp are both "Finance Application". The two sets
        /// are separate literals, so a change to one does not reach the other.
        /// </summary>
        internal static class Current
        {
            internal static string EnquiryText => "Enquiry";
            internal static string FeedbackText => "Feedback";
            internal static string FinanceAppText => "Finance Application";
            internal static string FinanceCalcText => "Finance Calculator";
            internal static string FollowUpText => "Follow Up";
            internal static string IncomingEmailText => "Incoming Email";
            internal static string IncomingSMSText => "Incoming SMS";
            internal static string NoteText => "Note";
            internal static string OutgoingEmailText => "Outgoing Email";
            internal static string OutgoingSMSText => "Outgoing SMS";
            internal static string PriceMyTradeText => "Price My Trade";
            internal static string QuoteText => "Quote";
            internal static string SaleText => "Sale";
            internal static string TestDriveText => "Test Drive";
            internal static string VehicleWantedText => "Vehicle Wanted";
        }
    }
}
