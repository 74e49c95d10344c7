/*
 * Despite its name, the class holds only string constants and has no instances: 17 activity
 * commands and 15 result commands, which a view raises and a handler compares by value. Every
 * value is its member's name, so no two members share a value. Because they are public constants,
 * their values are compiled into every assembly that reads them, and changing one means rebuilding
 * those assemblies as well.
 */
namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Command identifiers that the opportunity activities view (OpportunityActivities) raises; each carries
    /// its own name, so that they stay distinct. The opportunity form (015) compares its commands with these.
    /// </summary>
    public static class CommandInvokedEventArgs
    {
        /// <summary>
        /// The activity commands; of these, EmailSelected and PrintSelected are the only two with
        /// no result counterpart below.
        /// </summary>
        public const string OpportunityActivityAccessCommand = "OpportunityActivityAccessCommand";
        public const string OpportunityActivityCreditAppCommand = "OpportunityActivityCreditAppCommand";
        public const string OpportunityActivityEmailCommand = "OpportunityActivityEmailCommand";
        /// <summary>
        /// Its value differs from OpportunityActivityEmailCommand, so a handler that checks only
        /// for the plain email command will not react to this one.
        /// </summary>
        public const string OpportunityActivityEmailSelectedCommand = "OpportunityActivityEmailSelectedCommand";
        public const string OpportunityActivityInsertCrmPanelCommand = "OpportunityActivityInsertCrmPanelCommand";
        public const string OpportunityActivityLaunchCrmCommand = "OpportunityActivityLaunchCrmCommand";
        public const string OpportunityActivityLaunchEfitCommand = "OpportunityActivityLaunchEfitCommand";
        public const string OpportunityActivityOtherCommand = "OpportunityActivityOtherCommand";
        public const string OpportunityActivityPhoneCommand = "OpportunityActivityPhoneCommand";
        public const string OpportunityActivityPlaceholderCommand = "OpportunityActivityPlaceholderCommand";
        public const string OpportunityActivityPrintCommand = "OpportunityActivityPrintCommand";
        /// <summary>
        /// Likewise, this is kept apart from OpportunityActivityPrintCommand, so checking for the
        /// plain print command does not match it.
        /// </summary>
        public const string OpportunityActivityPrintSelectedCommand = "OpportunityActivityPrintSelectedCommand";
        public const string OpportunityActivityQuoteCommand = "OpportunityActivityQuoteCommand";
        public const string OpportunityActivitySnailMailCommand = "OpportunityActivitySnailMailCommand";
        public const string OpportunityActivityTextCommand = "OpportunityActivityTextCommand";
        public const string OpportunityActivityVehicleCommand = "OpportunityActivityVehicleCommand";
        public const string OpportunityActivityWebCommand = "OpportunityActivityWebCommand";
        /// <summary>
        /// The result commands repeat the activity names with Result inserted after
        /// OpportunityActivity, giving 15 members against the 17 above.
        /// </summary>
        public const string OpportunityActivityResultAccessCommand = "OpportunityActivityResultAccessCommand";
        public const string OpportunityActivityResultCreditAppCommand = "OpportunityActivityResultCreditAppCommand";
        public const string OpportunityActivityResultEmailCommand = "OpportunityActivityResultEmailCommand";
        public const string OpportunityActivityResultInsertCrmPanelCommand = "OpportunityActivityResultInsertCrmPanelCommand";
        public const string OpportunityActivityResultLaunchCrmCommand = "OpportunityActivityResultLaunchCrmCommand";
        public const string OpportunityActivityResultLaunchEfitCommand = "OpportunityActivityResultLaunchEfitCommand";
        public const string OpportunityActivityResultOtherCommand = "OpportunityActivityResultOtherCommand";
        public const string OpportunityActivityResultPhoneCommand = "OpportunityActivityResultPhoneCommand";
        public const string OpportunityActivityResultPlaceholderCommand = "OpportunityActivityResultPlaceholderCommand";
        public const string OpportunityActivityResultPrintCommand = "OpportunityActivityResultPrintCommand";
        public const string OpportunityActivityResultQuoteCommand = "OpportunityActivityResultQuoteCommand";
        public const string OpportunityActivityResultSnailMailCommand = "OpportunityActivityResultSnailMailCommand";
        public const string OpportunityActivityResultTextCommand = "OpportunityActivityResultTextCommand";
        public const string OpportunityActivityResultVehicleCommand = "OpportunityActivityResultVehicleCommand";
        public const string OpportunityActivityResultWebCommand = "OpportunityActivityResultWebCommand";
    }
}
