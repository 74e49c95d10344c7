namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Holder of the sale forms' texts, whose resource file is not in the source: texts are empty;
    /// the command names compared by PassengerSaleWorkflow are their own names.
    /// </summary>
    internal static class Strings
    {
        internal static string Accept => string.Empty;
        internal static string DialogResultMessageTitle_Cancel => string.Empty;
        internal static string DialogResultMessage_Cancel => string.Empty;
        internal static string Ellipses => string.Empty;
        internal static string MessageBox_Referred_Message => string.Empty;
        internal static string MessageBox_Referred_Title => string.Empty;
        internal static string PassengerSaleProductWindow_Caption_DeriveUnconfirmed => string.Empty;
        internal static string PassengerSaleProductWindow_Caption_ProductFrom => string.Empty;
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_ItemText => string.Empty;
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Message => string.Empty;
        internal static string PassengerSaleWorkflow_CancelSaleProductMessageBox_Title => string.Empty;
        internal static string PassengerSaleWorkflow_CustomTextDialog_Message => string.Empty;
        internal static string PassengerSaleWorkflow_CustomTextDialog_Title => string.Empty;
        internal const string PassengerSaleWorkflow_FinanceApplicationAddDocuments = "PassengerSaleWorkflow_FinanceApplicationAddDocuments";
        internal const string PassengerSaleWorkflow_FinanceApplicationRecheckCommand = "PassengerSaleWorkflow_FinanceApplicationRecheckCommand";
        internal const string PassengerSaleWorkflow_FinanceApplicationSubmit = "PassengerSaleWorkflow_FinanceApplicationSubmit";
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Message => string.Empty;
        internal static string PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Title => string.Empty;
        internal const string PassengerSaleWorkflow_PrintCommand = "PassengerSaleWorkflow_PrintCommand";
        internal static string PassengerSaleWorkflow_PrintCommand_NotSupportedMessage => string.Empty;
        internal const string PassengerSaleWorkflow_SaleProductCancelCommand = "PassengerSaleWorkflow_SaleProductCancelCommand";
        internal const string PassengerSaleWorkflow_SaleProductRegisterCommand = "PassengerSaleWorkflow_SaleProductRegisterCommand";
        internal static string PassengerSaleWorkflow_WindowsAppForm_PassengerSaleWorkflow => string.Empty;
        internal static string Ptype => string.Empty;
        internal static string RegisterSale => string.Empty;
        internal static string RegisterSaleProducts_Failed_Title => string.Empty;
        internal static string RequireImmobilizerCheck => string.Empty;
        internal static string SelectProductAccept => string.Empty;
        internal static string SelectProductNext => string.Empty;
        internal static string SelectProvider => string.Empty;
        internal const string WizardSaleProduct_FinanceStepCommand_UpdateLead = "WizardSaleProduct_FinanceStepCommand_UpdateLead";
    }
}
