/*
 * Gathers the sale forms' display texts as get-only properties and their command names as
 * constants, in one static class that keeps no state. Each display text is a property returning a
 * literal, so every read gives the same text. The command names are const, so their values are
 * built into each caller, and changing one means rebuilding those callers. Most constants equal
 * their own names. The print and register constants carry other values, and any comparison against
 * them matches those values.
 */
namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Holder of the sale forms' texts, whose resource file is not in the source: Texts hold what their callers show;
    /// the command names compared by PassengerSaleWorkflow are their own names, but for the register and print commands:
    /// those a workflow row raises (012 ClientCommandManager; Approve, the one it sends for a pending product, and Print,
    /// also the combined row's).
    /// </summary>
    internal static class Strings
    {
        internal static string Accept => "Accept";
        internal static string DialogResultMessageTitle_Cancel => "Cancel";
        internal static string DialogResultMessage_Cancel => "Close without saving?";
        internal static string Ellipses => "...";
        internal static string MessageBox_Referred_Message => "Refer the quote to the provider?";
        internal static string MessageBox_Referred_Title => "Referral needed";
        internal static string PassengerSaleProductWindow_Caption_DeriveUnconfirmed => "Product quote";
        /// <summary>
        /// Spaced on both sides so it joins two parts directly: "A" + " from " + "B" gives "A from
        /// B".
        /// </summary>
        internal static string PassengerSaleProductWindow_Caption_ProductFrom => " from ";
        /// <summary>
        /// Two placeholders with no separator between them, so string.Format with "x" and "y" gives
        /// "xy". Any spacing has to come from the arguments themselves.
        /// </summary>
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_ItemText => "{0}{1}";
        /// <summary>
        /// The {0} follows a CRLF line break, so the filled-in product list starts on its own line
        /// under the question.
        /// </summary>
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Message => "Cancel these products?\r\n{0}";
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Title => "Cancel products";
        internal static string PassengerSaleWorkflow_CustomTextDialog_Message => "Reason for cancelling:";
        internal static string PassengerSaleWorkflow_CustomTextDialog_Title => "Cancel products";
        internal const string PassengerSaleWorkflow_FinanceApplicationAddDocuments = "PassengerSaleWorkflow_FinanceApplicationAddDocuments";
        internal const string PassengerSaleWorkflow_FinanceApplicationRecheckCommand = "PassengerSaleWorkflow_FinanceApplicationRecheckCommand";
        internal const string PassengerSaleWorkflow_FinanceApplicationSubmit = "PassengerSaleWorkflow_FinanceApplicationSubmit";
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Message => "The label of {0} could not be printed.";
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Title => "Print error";
        /// <summary>
        /// The value is not the constant's name. A print command is matched by
        /// "WorkflowItemPrintDocumentClicked", so changing this text changes which command counts
        /// as print.
        /// </summary>
        internal const string PassengerSaleWorkflow_PrintCommand = "WorkflowItemPrintDocumentClicked";
        internal static string PassengerSaleWorkflow_PrintCommand_NotSupportedMessage => "This document cannot be printed from here.";
        internal const string PassengerSaleWorkflow_SaleProductCancelCommand = "PassengerSaleWorkflow_SaleProductCancelCommand";
        /// <summary>
        /// Matched by the generic sale product approve command name rather than by its own name, so
        /// the register command is whatever raises that name.
        /// </summary>
        internal const string PassengerSaleWorkflow_SaleProductRegisterCommand = "ClientCommand_Generic_SaleProduct_Approve";
        internal static string PassengerSaleWorkflow_WindowsAppForm_PassengerSaleWorkflow => "Sale workflow";
        internal static string Ptype => "Product";
        internal static string RegisterSale => "Register sale";
        internal static string RegisterSaleProducts_Failed_Title => "Registration failed";
        internal static string RequireImmobilizerCheck => "Check the vehicle's immobilizer first.";
        internal static string SelectProductAccept => "Select a product, then click Accept.";
        internal static string SelectProductNext => "Select a product, then click Next.";
        internal static string SelectProvider => "Select a provider";
        internal const string WizardSaleProduct_FinanceStepCommand_UpdateLead = "WizardSaleProduct_FinanceStepCommand_UpdateLead";
    }
}
