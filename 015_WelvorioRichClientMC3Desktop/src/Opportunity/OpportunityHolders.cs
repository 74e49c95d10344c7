/*
 * Collects the texts, images and command names that the opportunity form, its activities form and
 * its activity forms look up, with one static holder per consumer. Texts are expression-bodied
 * properties that return literals. Images forward to ClientImages. Commands are constants that
 * either alias a name from ViewCommands or CommandInvokedEventArgs or are literals of their own.
 * The holders keep no state and need no call order; only the ClientImages and StringTable reads
 * depend on other code. A command here matches a raised command only when the two strings are
 * equal, so aliased commands follow their source.
 */
using System;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Opportunity;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Opportunity
{
    // The opportunity form and its activity forms name their texts, images and commands through
    // resource holders whose resource files are not in the source. Texts hold what their callers show; images are those
    // of ClientImages that carry the same name; a command is the name of the command the hosted views
    // raise (the activities view's CommandInvokedEventArgs, the basics and progress views' names,
    // ViewCommands), else its own name.

    /// <summary>Texts and commands of the opportunity form (OpportunityForm).</summary>
    internal static class LocalizableText
    {
        /// <summary>
        /// Because these are const fields, C# copies the aliased value into every assembly that
        /// compiles against them, so a changed ViewCommands value reaches those callers only after
        /// they are rebuilt.
        /// </summary>
        internal const string Command_Save = ViewCommands.OpportunitySave;
        internal const string Command_DocumentBrowser = ViewCommands.ToolsDocumentBrowser;
        // OpportunityBasics: the customer link, the referral method's and the next action's add-new.
        internal const string Command_Contact_View = "Navigate";
        /// <summary>
        /// The literal, not the field name, is what a raised command is compared with. A typo or a
        /// change of case here means the basics view's add-new is no longer matched.
        /// </summary>
        internal const string Command_Create_SourceMethod = "CreateOriginEnum";
        /// <summary>
        /// Despite the field name, the value "CreateNextAct" ties this field to the next action's
        /// add-new named in the comment above.
        /// </summary>
        internal const string Command_Create_CampaignMethod = "CreateNextAct";
        // OpportunityProgress: the add-new of a won or a lost reason.
        internal const string Command_Create_ClosedReason = "How Won";
        /// <summary>
        /// "How Won" and "How Lost" contain a space and must equal, character for character, the
        /// names the progress view raises.
        /// </summary>
        internal const string Command_EditClosedReason = "How Lost";
        // OpportunityActivities: its defaults menu starts an activity, its result menu one from the
        // selected result; its print button prints the selected result.
        internal const string Command_AddEmailOut = CommandInvokedEventArgs.OpportunityActivityEmailCommand;
        /// <summary>
        /// Each of these eight add commands aliases an activity command of CommandInvokedEventArgs,
        /// so the activities view's event arguments and this form share one string per activity.
        /// </summary>
        internal const string Command_AddSmsOut = CommandInvokedEventArgs.OpportunityActivityTextCommand;
        internal const string Command_AddQuote = CommandInvokedEventArgs.OpportunityActivityQuoteCommand;
        internal const string Command_AddFinanceApp = CommandInvokedEventArgs.OpportunityActivityCreditAppCommand;
        internal const string Command_AddVehicleWanted = CommandInvokedEventArgs.OpportunityActivityVehicleCommand;
        internal const string Command_AddNote = CommandInvokedEventArgs.OpportunityActivityOtherCommand;
        internal const string Command_AddEnquiry = CommandInvokedEventArgs.OpportunityActivityWebCommand;
        internal const string Command_AddFollowUp = CommandInvokedEventArgs.OpportunityActivityPhoneCommand;
        /// <summary>
        /// From here on the add commands come from ViewCommands instead. For example, the finance
        /// calculation add is ViewCommands.OpportunityFinanceCalcAdd, the same value
        /// EventCommand.ActivityFinanceCalculationInquiry holds, so the string alone does not tell
        /// which form raised it.
        /// </summary>
        internal const string Command_AddFinCalc = ViewCommands.OpportunityFinanceCalcAdd;
        internal const string Command_AddSale = ViewCommands.OpportunitySaleAdd;
        internal const string Command_AddDrive = ViewCommands.OpportunityTestDriveAdd;
        internal const string Command_AddPriceMyTrade = ViewCommands.OpportunityPriceMyTradeAdd;
        internal const string Command_AddFeedback = ViewCommands.OpportunityFeedbackAdd;
        internal const string Command_AddEmailIn = ViewCommands.OpportunityIncomingEmailAdd;
        internal const string Command_AddSmsIn = ViewCommands.OpportunityIncomingSMSAdd;
        /// <summary>
        /// The result menu splits the same way: eight kinds use CommandInvokedEventArgs result
        /// commands, and the rest use ViewCommands copy commands. For example, a quote result sends
        /// OpportunityActivityResultQuoteCommand, while a sale result sends OpportunitySaleCopy.
        /// </summary>
        internal const string Command_ResultEmailOut = CommandInvokedEventArgs.OpportunityActivityResultEmailCommand;
        internal const string Command_ResultSmsOut = CommandInvokedEventArgs.OpportunityActivityResultTextCommand;
        internal const string Command_ResultQuote = CommandInvokedEventArgs.OpportunityActivityResultQuoteCommand;
        internal const string Command_ResultFinanceApp = CommandInvokedEventArgs.OpportunityActivityResultCreditAppCommand;
        internal const string Command_ResultVehicleWanted = CommandInvokedEventArgs.OpportunityActivityResultVehicleCommand;
        internal const string Command_ResultNote = CommandInvokedEventArgs.OpportunityActivityResultOtherCommand;
        internal const string Command_ResultEnquiry = CommandInvokedEventArgs.OpportunityActivityResultWebCommand;
        internal const string Command_ResultFollowUp = CommandInvokedEventArgs.OpportunityActivityResultPhoneCommand;
        internal const string Command_ResultFinanceCalc = ViewCommands.OpportunityFinanceCalcCopy;
        internal const string Command_ResultSale = ViewCommands.OpportunitySaleCopy;
        internal const string Command_ResultTestDrive = ViewCommands.OpportunityTestDriveCopy;
        internal const string Command_ResultPriceMyTrade = ViewCommands.OpportunityPriceMyTradeCopy;
        internal const string Command_ResultFeedback = ViewCommands.OpportunityFeedbackCopy;
        internal const string Command_ResultEmailIn = ViewCommands.OpportunityIncomingEmailCopy;
        internal const string Command_ResultSmsIn = ViewCommands.OpportunityIncomingSMSCopy;
        /// <summary>
        /// Edit and delete of the selected result alias plain ViewCommands, while printing it, two
        /// lines down, uses the activities view's print-selected command.
        /// </summary>
        internal const string Command_ActivityResultEdit = ViewCommands.OpportunityActivityEdit;
        internal const string Command_ActivityResultDelete = ViewCommands.OpportunityActivityDelete;
        internal const string Command_ActivityResultPrint = CommandInvokedEventArgs.OpportunityActivityPrintSelectedCommand;

        /// <summary>
        /// Each text property returns the same literal on every read and takes no culture into
        /// account.
        /// </summary>
        internal static string ToolTip_SaveChanges => "Save changes";
        internal static string ToolTip_DocumentBrowser => "Documents";
        internal static string Form_MenuBar_File => "File";
        internal static string Msg_Saved => "Saved";
        /// <summary>
        /// This is the question text the opportunity form shows; Msg_CaptionQuestionMsg below is a
        /// separate title string.
        /// </summary>
        internal static string Msg_OpportWinActv => "Mark this opportunity as won?";
        internal static string Msg_CaptionQuestionMsg => "Question";
        internal static string Msg_CaptionAccessDenied => "Access denied";
        internal static string Msg_CaptionNotSecure => "You do not have the right to do this.";
        internal static string Msg_AccessDenied_ReportOppActivities => "You do not have the right to print this report.";
        /// <summary>
        /// Shown when the opportunity is closed without a closed reason chosen.
        /// </summary>
        internal static string ValidationException_ClosingOpportunityMsg => "Choose a closed reason before closing the opportunity.";
        /// <summary>
        /// Label and caption for the text dialog that asks for a reason before a sale is deleted.
        /// </summary>
        internal static string CustomTextDialog_LabelSaleDeleteReason => "Reason for deleting the sale:";
        internal static string CustomTextDialog_CaptionSaleDeleteReason => "Sale delete reason";
    }

    /// <summary>Texts and split-button images of the vehicle's activities form (OpportunityActivitiesForm).</summary>
    internal static class Strings
    {
        /// <summary>
        /// The activities form's window title; the menu texts below label one entry per activity
        /// kind.
        /// </summary>
        internal static string OpportunityActivities => "Opportunity activities";
        internal static string MessageNoPrintTitle => "Cannot print";
        internal static string MessageNoPrintText => "Select an activity to print.";
        internal static string ButtonAddActivity => "Add activity";
        internal static string ButtonPrint => "Print";
        internal static string ButtonClose => "Close";
        /// <summary>
        /// The menu has fourteen activity texts. Images has thirteen bitmaps because it holds a
        /// single Sms image against the outgoing and incoming SMS texts here.
        /// </summary>
        internal static string MenuActivityEnquiry => "Enquiry";
        internal static string MenuActivityTestDrive => "Test drive";
        internal static string MenuActivityPriceMyTrade => "Price my trade";
        internal static string MenuActivityFeedback => "Feedback";
        internal static string MenuActivityFinanceCalculation => "Finance calculation";
        internal static string MenuActivityPassengerQuote => "Quote";
        internal static string MenuActivityPassengerFinanceApplication => "Finance application";
        internal static string MenuActivityFollowUp => "Follow up";
        internal static string MenuActivityGeneralNote => "General note";
        internal static string MenuActivityOutgoingEmail => "Outgoing e-mail";
        internal static string MenuActivityIncomingEmail => "Incoming e-mail";
        internal static string MenuActivityOutgoingSMS => "Outgoing SMS";
        internal static string MenuActivityIncomingSMS => "Incoming SMS";
        internal static string MenuActivityVehicleWanted => "Vehicle wanted";
        /// <summary>
        /// Result captions, one per activity kind, return the literals as written, including the
        /// ActivitiyResultPassengerFinApp name and text.
        /// </summary>
        internal static string ActivityResultPassengerSale => "Activity result passenger sale";
        internal static string ActivitiyResultPassengerFinApp => "Activitiy result passenger fin app";
        internal static string ActivityResultPassengerQuote => "Activity result passenger quote";
        internal static string ActivityResultTestDrive => "Activity result test drive";
        internal static string ActivityResultPriceMyTrade => "Activity result price my trade";
        internal static string ActivityResultEnquiry => "Activity result enquiry";
        internal static string ActivityResultFeedback => "Activity result feedback";
        internal static string ActivityResultFollowUp => "Activity result follow up";
        internal static string ActivityResultGeneralNote => "Activity result general note";
        internal static string ActivityResultOutgoingEmail => "Activity result outgoing email";
        internal static string ActivityResultIncomingEmail => "Activity result incoming email";
        internal static string ActivityResultOutgoingSMS => "Activity result outgoing SMS";
        internal static string ActivityResultIncomingSMS => "Activity result incoming SMS";
        /// <summary>
        /// All five split button state images return null here; none of them comes from
        /// ClientImages.
        /// </summary>
        internal static Bitmap SplitButtonClickedImage => null;
        internal static Bitmap SplitButtonDisabledImage => null;
        internal static Bitmap SplitButtonFocusedImage => null;
        internal static Bitmap SplitButtonHoverImage => null;
        internal static Bitmap SplitButtonNormalImage => null;
    }

    /// <summary>Commands of the vehicle's activities form (OpportunityActivitiesForm): the ViewCommands of the same activities.</summary>
    internal static class EventCommand
    {
        /// <summary>
        /// Each activity command aliases a ViewCommands add command. For example, ActivityFeedback
        /// equals LocalizableText.Command_AddFeedback because both are
        /// ViewCommands.OpportunityFeedbackAdd.
        /// </summary>
        internal const string ActivityEnquiry = ViewCommands.OpportunityEnquiryAdd;
        internal const string ActivityFeedback = ViewCommands.OpportunityFeedbackAdd;
        internal const string ActivityFinanceCalculationInquiry = ViewCommands.OpportunityFinanceCalcAdd;
        internal const string ActivityFollowUp = ViewCommands.OpportunityFollowUpAdd;
        internal const string ActivityGeneralNote = ViewCommands.OpportunityNoteAdd;
        internal const string ActivityIncomingEmail = ViewCommands.OpportunityIncomingEmailAdd;
        internal const string ActivityIncomingSMS = ViewCommands.OpportunityIncomingSMSAdd;
        internal const string ActivityOutgoingEmail = ViewCommands.OpportunityOutgoingEmailAdd;
        internal const string ActivityOutgoingSMS = ViewCommands.OpportunityOutgoingSMSAdd;
        internal const string ActivityPassengerFinancialApplication = ViewCommands.OpportunityFinanceAppAdd;
        internal const string ActivityPassengerQuote = ViewCommands.OpportunityQuoteAdd;
        internal const string ActivityPriceMyTradeIn = ViewCommands.OpportunityPriceMyTradeAdd;
        internal const string ActivityTestDrive = ViewCommands.OpportunityTestDriveAdd;
        internal const string ActivityVehicleWanted = ViewCommands.OpportunityVehicleWantedAdd;
        // The AddOpportunity branch opens the selected activity's own form, the AddOpportunityActivity branch its
        // opportunity: the list's row (an OpportunityActivity) raises OpportunityActivityEdit.
        internal const string AddOpportunity = ViewCommands.OpportunityActivityEdit;
        /// <summary>
        /// By value, this field matches ViewCommands.OpportunityEdit. Both names in this pair
        /// resolve to edit commands, so a handler that compares against them reacts to those edit
        /// strings.
        /// </summary>
        internal const string AddOpportunityActivity = ViewCommands.OpportunityEdit;
        /// <summary>
        /// The activities form prints through ViewCommands.OpportunityActivityPrint, which is a
        /// different source from the opportunity form's print-selected command.
        /// </summary>
        internal const string Print = ViewCommands.OpportunityActivityPrint;
    }

    /// <summary>Menu images of the vehicle's activities form: the activity images of ClientImages.</summary>
    internal static class Images
    {
        /// <summary>
        /// Each image property reads its ClientImages counterpart on every access; nothing is
        /// cached here.
        /// </summary>
        internal static Bitmap Enquiry => ClientImages.IconEnquiry;
        internal static Bitmap TestDrive => ClientImages.IconTestDrive;
        internal static Bitmap PriceMyTrade => ClientImages.IconPriceMyTrade;
        internal static Bitmap Feedback => ClientImages.IconFeedback;
        /// <summary>
        /// Some names differ from their source: FinanceCalculator reads IconCalculator, and Sms
        /// reads IconOpportunitySMS.
        /// </summary>
        internal static Bitmap FinanceCalculator => ClientImages.IconCalculator;
        internal static Bitmap Quote => ClientImages.IconQuote;
        internal static Bitmap FinanceApplication => ClientImages.IconFinanceApplication;
        internal static Bitmap FollowUp => ClientImages.IconFollowUp;
        internal static Bitmap Note => ClientImages.IconNote;
        internal static Bitmap OutgoingEmail => ClientImages.IconOutgoingEmail;
        internal static Bitmap IncomingEmail => ClientImages.IconIncomingEmail;
        internal static Bitmap Sms => ClientImages.IconOpportunitySMS;
        internal static Bitmap VehicleWanted => ClientImages.IconVehicleWanted;
    }

    /// <summary>Texts of the activity forms (OpportunityActivityFormBase).</summary>
    internal static class CommonUIStrings
    {
        /// <summary>
        /// Titles, menu captions and status texts for the digital signing menu and the save action
        /// that the activity forms share.
        /// </summary>
        internal static string ConfirmationTitle => "Confirmation";
        internal static string OpportunityForm_DigSignCancel => "Cancel signing request";
        internal static string OpportunityForm_DigSignReason => "Reason for cancelling:";
        /// <summary>
        /// The {0} placeholder is filled by a format call. For example, string.Format with the
        /// value "SR-7" gives "Cancel the signing request SR-7?".
        /// </summary>
        internal static string OpportunityForm_DigSignResendActiveConfirm => "Cancel the signing request {0}?";
        internal static string OpportunityForm_DigSignResendConfirm => "This activity already has a completed signing request. Create a new one?";
        internal static string OpportunityForm_DigSignResendIncomplete => "A signing request has already been sent. Send it again?";
        internal static string OpportunityForm_MenuDigSign => "Digital signing";
        internal static string OpportunityForm_MenuDigSignCancelSend => "The signing request was cancelled.";
        internal static string OpportunityForm_MenuDigSignConfirm => "The signing request was sent.";
        internal static string OpportunityForm_MenuDigSignOpen => "Open signing request";
        internal static string OpportunityForm_MenuDigSignResent => "The signing request was sent again.";
        internal static string OpportunityForm_MenuFile => "File";
        internal static string OpportunityForm_MenuSave => "Save";
        internal static string SaveSuccessfulStatus => "Saved";
    }

    /// <summary>Commands of the trade-in activity form (OpportunityPriceMyTradeForm).</summary>
    internal static class AppServerCommandEnum
    {
        // PriceMyTradeBasics raises this when a value that the assessment and summary show changes.
        internal const string UpdateCamera = "COMMAND_VALUE_BASICS";
        /// <summary>
        /// This value is its own name, while the trade result add aliases a ViewCommands command,
        /// so only the first can be changed here on its own.
        /// </summary>
        internal const string CreateAddTradePricing = "CreateAddTradePricing";
        internal const string CreateAddTradeResult = ViewCommands.OpportunityActivityPriceMyTradeIssuesAddNew;
        // The activity forms' save tool item (OpportunityActivityFormBase.InitializeForm).
        internal static string Save => StringTable.CachedString1612();
    }

    /// <summary>Texts of the trade-in activity form.</summary>
    internal static class LocalStrings
    {
        /// <summary>
        /// Formatted with the image's number. For example, string.Format with 3 gives "Image 3".
        /// </summary>
        internal static string AttachmentImageCaption => "Image {0}";
    }
}
