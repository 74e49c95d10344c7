using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    // The text holders that the vehicle forms (VehicleFormBase and the class forms) name. Their
    // resource files are not in the source, so every text holds what its name says; names that a form gives its
    // controls or compares as menu commands are their own names.

    internal static class UIMenus
    {
        internal static string MenuActivities => "Activities";
        internal static string MenuCleanVehicleAmounts => "Clean vehicle amounts";
        // The tool item of this caption opens the vehicle summary sheet (VehicleReportSummary).
        internal static string MenuCreateInvoice => "Summary sheet";
        internal static string MenuDealerzone => "Dealerzone";
        internal static string MenuDigitalCarSign => "Digital car sign";
        internal static string MenuDigitalCarSignCarAllianceV1 => "Digital car sign car alliance v 1";
        internal static string MenuDigitalCarSignNewRequest => "Digital car sign new request";
        internal static string MenuExportedItems => "Exported items";
        internal static string MenuFile => "File";
        internal static string MenuInbox => "Inbox";
        internal static string MenuInsights => "Insights";
        internal static string MenuLoadCheck => "Load check";
        internal static string MenuLoadMotorWeb => "Load motor web";
        internal static string MenuOnBehalfAgreement => "On behalf agreement";
        internal static string MenuOnBehalfOf => "On behalf of";
        internal static string MenuOnBehalfPurchase => "On behalf purchase";
        internal static string MenuOnBehalfReturn => "On behalf return";
        internal static string MenuProfit => "Profit";
        internal static string MenuReports => "Reports";
        internal static string MenuRestoreCheck => "Restore check";
        internal static string MenuRestoreMotorWeb => "Restore motor web";
        internal static string MenuSave => "Save";
        internal static string MenuSellVehicle => "Sell vehicle";
        internal static string MenuTasks => "Tasks";
        internal static string MenuTrader => "Trader";
        internal static string MenuTransfer => "Transfer";
        internal static string MenuViewActiveSigningRequest => "View active signing request";
    }

    internal static class UIResources
    {
        internal static string AttachmentCommandDocumentUploadSucceed => "Attachment command document upload succeed {0}";
        internal static string AttachmentUnlinkDeleteQuestion => "Attachment unlink delete question {0}";
        internal static string AttachmentUnlinkDeleteQuestions => "Attachment unlink delete questions {0}";
        internal static string AttachmentUnlinkDeleteSucceed => "Attachment unlink delete succeed {0}";
        internal static string CarCheckLoadErrorMessageText => "Car check load error message";
        internal static string CarCheckLoadSuccessMessageText => "Car check load success message";
        internal static string CarCheckUnableToPerformReversal => "Car check unable to perform reversal";
        internal static string DigitalCarSignCreateQuestionContinueRequest => "Digital car sign create question continue request";
        internal static string DigitalCarSignCreateQuestionResendCode => "Digital car sign create question resend code";
        internal static string DigitalCarSignCreateResendCodeCompleted => "Digital car sign create resend code completed";
        internal static string DigitalCarSignCreateSendCodeCompleted => "Digital car sign create send code completed";
        internal static string DigitalCarSignRevokeQuestionRequestRevoke => "Digital car sign revoke question request revoke {0}";
        internal static string DigitalCarSignRevokeRequestReason => "Digital car sign revoke request reason";
        internal static string DigitalCarSignRevokeRequestRevokeCompleted => "Digital car sign revoke request revoke completed";
        internal static string DigitalCarSignSaveChangesFirst => "Digital car sign save changes first";
        internal static string ErrorSelectManufacturer => "Error select manufacturer";
        internal static string ErrorSelectModel => "Error select model";
        internal static string RoadUserEnable => "Road user enable";
        internal static string VehicleOnBehalfPurchaseQuestion => "Vehicle on behalf purchase question {0}";
        internal static string VehicleOnBehalfReturnQuestion => "Vehicle on behalf return question {0}";
    }

    internal static class MessageBoxTitleResources
    {
        internal static string Question => "Question";
        internal static string Success => "Success";
        internal static string UnableToLoadReport => "Unable to load report";
    }

    internal static class ReportResources
    {
        internal static string BuyAtGateAgreementUK_Name => "Buy at gate agreement UK";
        internal static string FuelAndSafetyLabelUK_Name => "Fuel and safety label UK";
        internal static string FuelSaverZAF_Name => "Fuel saver ZAF";
        internal static string MR1BZAF_Name => "Mr 1 bzaf";
        internal static string TelvaRexVehicleReport_Name => "Telva rex vehicle report";
        internal static string VehicleFinancialDetailsZAF_Name => "Vehicle financial details ZAF";
        internal static string VehicleStockIDCard_Name => "Vehicle stock ID card";
    }

    internal static class ClientResources
    {
        internal static string AccountingCreateNewPOQuestion => "Accounting create new PO question";
        internal static string Documents => "Documents";
        internal static string Reports => "Reports";
        internal static string Utilities => "Utilities";
    }

    internal static class StatusBarResources
    {
        internal static string SaveSuccess => "Save success";
        internal static string VehicleOnRoadUser => "Vehicle on road user";
    }

    internal static class VehicleResources
    {
        internal static string FuelSaverDateMissing => "Fuel saver date missing";
        internal static string PassengerVehicleOdoRUCConditionWarningMessage => "Passenger vehicle odo RUC condition warning message";
        internal static string SystemEventVehicleCreated => "System event vehicle created {0}";
    }

    internal static class ExceptionResources
    {
        internal static string CreateFormVehicleClassFail => "Create form vehicle class fail";
        internal static string ExceptionRefreshDataErrorTitle => "Exception refresh data error";
    }

    internal static class MessageBoxTextResources
    {
        internal static string ReportNotFoundErrorText => "Report not found error";
    }

    internal static class DealerzoneResources
    {
        internal static string MotorWebLoadMessageText => "Motor web load message";
    }

    internal static class ResourceMessages
    {
        internal static string DealerzoneSwitchApplicationContextMessage => "Dealerzone switch application context message";
    }

    internal static class UICaptions
    {
        internal static string Revoke => "Revoke";
    }

    internal static class ExportCriterionResources
    {
        internal static string ExportCriterion => "Export criterion";
    }

    /// <summary>Control names and texts of the motorcycle form.</summary>
    internal static class SalesDesktopStrings
    {
        internal const string MotorcycleFormName = "MotorcycleForm";
        internal static string MotorcycleFormText => "Motorcycle form";
        internal static string MultiplePrintMenuText => "Multiple print menu";
        internal const string PanelExpensesSummaryName = "PanelExpensesSummary";
        internal const string PanelMainName = "PanelMain";
        internal static string PrintMenuText => "Print menu";
        internal const string TabMainName = "TabMain";
        internal const string TabPageAdminName = "TabPageAdmin";
        internal static string TabPageAdminText => "Admin";
        internal const string TabPageAttachmentsName = "TabPageAttachments";
        internal static string TabPageAttachmentsText => "Attachments";
        internal const string TabPageBasicsName = "TabPageBasics";
        internal static string TabPageBasicsText => "Basics";
        internal const string TabPageCustomName = "TabPageCustom";
        internal static string TabPageCustomText => "Custom";
        internal const string TabPageExpensesName = "TabPageExpenses";
        internal static string TabPageExpensesText => "Expenses";
        internal const string TabPageExportName = "TabPageExport";
        internal static string TabPageExportText => "Export";
        internal const string TabPageExteriorName = "TabPageExterior";
        internal static string TabPageExteriorText => "Exterior";
        internal const string TabPageMechanicalName = "TabPageMechanical";
        internal static string TabPageMechanicalText => "Mechanical";
        internal const string TabPagePurchaseName = "TabPagePurchase";
        internal static string TabPagePurchaseText => "Purchase";
        internal const string TabPageSummaryName = "TabPageSummary";
        internal static string TabPageSummaryText => "Summary";
        internal const string ViewAdminName = "ViewAdmin";
        internal const string ViewAttachmentListName = "ViewAttachmentList";
        internal const string ViewBasicsName = "ViewBasics";
        internal const string ViewCustomFieldGroupName = "ViewCustomFieldGroup";
        internal const string ViewExpensesName = "ViewExpenses";
        internal const string ViewExpensesSummaryName = "ViewExpensesSummary";
        internal const string ViewExportName = "ViewExport";
        internal const string ViewExteriorName = "ViewExterior";
        internal const string ViewImagesName = "ViewImages";
        internal const string ViewMechanicalName = "ViewMechanical";
        internal const string ViewPurchaseName = "ViewPurchase";
        internal const string ViewSummaryModeName = "ViewSummaryMode";
        internal const string ViewSummaryName = "ViewSummary";
    }

    /// <summary>Menu item names that the caravan form disables.</summary>
    internal static class PassengerVehicleFormResources
    {
        internal static class MessageLabels
        {
            internal const string LabelLineItemsMenuName = "LabelLineItemsMenu";
            internal const string LabelHistoryMenuName = "LabelHistoryMenu";
        }
    }

    /// <summary>Menu commands that the motorhome form disables.</summary>
    internal static class ViewActionHandler
    {
        internal const string RecomputeRisk = "RecomputeRisk";
        internal const string ViewColor = "ViewColor";
    }

    /// <summary>
    /// The vehicle's purchase type (the Member of its PurchaseType lookup) as the vehicle form
    /// compares it: other names of the VehiclePurchaseType members.
    /// </summary>
    internal static class PurchaseType
    {
        internal const int OnBehalfOf = (int)VehiclePurchaseType.OnBehalf;
        internal const int Trader = (int)VehiclePurchaseType.Trade;
        internal const int Consignment = (int)VehiclePurchaseType.OnConsignment;
    }

    /// <summary>
    /// A signing request's workflow state as the vehicle form names it: sent and waiting is
    /// Incomplete; an expired request is one that was cancelled.
    /// </summary>
    internal static class SigningRequestStatus
    {
        internal const DocumentSignatureWorkflowStatus Sent = DocumentSignatureWorkflowStatus.Incomplete;
        internal const DocumentSignatureWorkflowStatus Expired = DocumentSignatureWorkflowStatus.Cancelled;
        internal const DocumentSignatureWorkflowStatus Complete = DocumentSignatureWorkflowStatus.Complete;
    }
}
