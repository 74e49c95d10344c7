namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Holder of the sale forms' texts, whose resource file is not in the source: texts hold what their names say;
    /// the command names compared by PassengerSaleWorkflow are their own names, but for the register and print commands:
    /// those a workflow row raises (012 ClientCommandManager; Approve, the one it sends for a pending product, and Print,
    /// also the combined row's).
    /// </summary>
    internal static class Strings
    {
        internal static string Accept => "Accept";
        internal static string DialogResultMessageTitle_Cancel => "Dialog result message title cancel";
        internal static string DialogResultMessage_Cancel => "Cancel";
        internal static string Ellipses => "Ellipses";
        internal static string MessageBox_Referred_Message => "Referred message";
        internal static string MessageBox_Referred_Title => "Referred";
        internal static string PassengerSaleProductWindow_Caption_DeriveUnconfirmed => "Passenger sale product window caption derive unconfirmed";
        internal static string PassengerSaleProductWindow_Caption_ProductFrom => "Passenger sale product window caption product from";
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_ItemText => "Cancel sale product message box item {0} {1}";
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Message => "Cancel sale product message box message {0}";
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Title => "Cancel sale product message box";
        internal static string PassengerSaleWorkflow_CustomTextDialog_Message => "Custom text dialog message";
        internal static string PassengerSaleWorkflow_CustomTextDialog_Title => "Custom text dialog";
        internal const string PassengerSaleWorkflow_FinanceApplicationAddDocuments = "PassengerSaleWorkflow_FinanceApplicationAddDocuments";
        internal const string PassengerSaleWorkflow_FinanceApplicationRecheckCommand = "PassengerSaleWorkflow_FinanceApplicationRecheckCommand";
        internal const string PassengerSaleWorkflow_FinanceApplicationSubmit = "PassengerSaleWorkflow_FinanceApplicationSubmit";
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Message => "Print adhesive message box print error message {0}";
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Title => "Print adhesive message box print error";
        internal const string PassengerSaleWorkflow_PrintCommand = "WorkflowItemPrintDocumentClicked";
        internal static string PassengerSaleWorkflow_PrintCommand_NotSupportedMessage => "Print command not supported message";
        internal const string PassengerSaleWorkflow_SaleProductCancelCommand = "PassengerSaleWorkflow_SaleProductCancelCommand";
        internal const string PassengerSaleWorkflow_SaleProductRegisterCommand = "ClientCommand_Generic_SaleProduct_Approve";
        internal static string PassengerSaleWorkflow_WindowsAppForm_PassengerSaleWorkflow => "Windows app form passenger sale workflow";
        internal static string Ptype => "Ptype";
        internal static string RegisterSale => "Register sale";
        internal static string RegisterSaleProducts_Failed_Title => "Register sale products failed";
        internal static string RequireImmobilizerCheck => "Require immobilizer check";
        internal static string SelectProductAccept => "Select product accept";
        internal static string SelectProductNext => "Select product next";
        internal static string SelectProvider => "Select provider";
        internal const string WizardSaleProduct_FinanceStepCommand_UpdateLead = "WizardSaleProduct_FinanceStepCommand_UpdateLead";
    }
}
