using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    // The text holders that the vehicle forms (VehicleFormBase and the class forms) name. Their
    // resource files are not in the source, so every text is empty; names that a form gives its
    // controls or compares as menu commands are their own names.

    internal static class UIMenus
    {
        internal static string MenuActivities => string.Empty;
        internal static string MenuCleanVehicleAmounts => string.Empty;
        internal static string MenuCreateInvoice => string.Empty;
        internal static string MenuDealerzone => string.Empty;
        internal static string MenuDigitalCarSign => string.Empty;
        internal static string MenuDigitalCarSignCarAllianceV1 => string.Empty;
        internal static string MenuDigitalCarSignNewRequest => string.Empty;
        internal static string MenuExportedItems => string.Empty;
        internal static string MenuFile => string.Empty;
        internal static string MenuInbox => string.Empty;
        internal static string MenuInsights => string.Empty;
        internal static string MenuLoadCheck => string.Empty;
        internal static string MenuLoadMotorWeb => string.Empty;
        internal static string MenuOnBehalfAgreement => string.Empty;
        internal static string MenuOnBehalfOf => string.Empty;
        internal static string MenuOnBehalfPurchase => string.Empty;
        internal static string MenuOnBehalfReturn => string.Empty;
        internal static string MenuProfit => string.Empty;
        internal static string MenuReports => string.Empty;
        internal static string MenuRestoreCheck => string.Empty;
        internal static string MenuRestoreMotorWeb => string.Empty;
        internal static string MenuSave => string.Empty;
        internal static string MenuSellVehicle => string.Empty;
        internal static string MenuTasks => string.Empty;
        internal static string MenuTrader => string.Empty;
        internal static string MenuTransfer => string.Empty;
        internal static string MenuViewActiveSigningRequest => string.Empty;
    }

    internal static class UIResources
    {
        internal static string AttachmentCommandDocumentUploadSucceed => string.Empty;
        internal static string AttachmentUnlinkDeleteQuestion => string.Empty;
        internal static string AttachmentUnlinkDeleteQuestions => string.Empty;
        internal static string AttachmentUnlinkDeleteSucceed => string.Empty;
        internal static string CarCheckLoadErrorMessageText => string.Empty;
        internal static string CarCheckLoadSuccessMessageText => string.Empty;
        internal static string CarCheckUnableToPerformReversal => string.Empty;
        internal static string DigitalCarSignCreateQuestionContinueRequest => string.Empty;
        internal static string DigitalCarSignCreateQuestionResendCode => string.Empty;
        internal static string DigitalCarSignCreateResendCodeCompleted => string.Empty;
        internal static string DigitalCarSignCreateSendCodeCompleted => string.Empty;
        internal static string DigitalCarSignRevokeQuestionRequestRevoke => string.Empty;
        internal static string DigitalCarSignRevokeRequestReason => string.Empty;
        internal static string DigitalCarSignRevokeRequestRevokeCompleted => string.Empty;
        internal static string DigitalCarSignSaveChangesFirst => string.Empty;
        internal static string ErrorSelectManufacturer => string.Empty;
        internal static string ErrorSelectModel => string.Empty;
        internal static string RoadUserEnable => string.Empty;
        internal static string VehicleOnBehalfPurchaseQuestion => string.Empty;
        internal static string VehicleOnBehalfReturnQuestion => string.Empty;
    }

    internal static class MessageBoxTitleResources
    {
        internal static string Question => string.Empty;
        internal static string Success => string.Empty;
        internal static string UnableToLoadReport => string.Empty;
    }

    internal static class ReportResources
    {
        internal static string BuyAtGateAgreementUK_Name => string.Empty;
        internal static string FuelAndSafetyLabelUK_Name => string.Empty;
        internal static string FuelSaverZAF_Name => string.Empty;
        internal static string MR1BZAF_Name => string.Empty;
        internal static string TelvaRexVehicleReport_Name => string.Empty;
        internal static string VehicleFinancialDetailsZAF_Name => string.Empty;
        internal static string VehicleStockIDCard_Name => string.Empty;
    }

    internal static class ClientResources
    {
        internal static string AccountingCreateNewPOQuestion => string.Empty;
        internal static string Documents => string.Empty;
        internal static string Reports => string.Empty;
        internal static string Utilities => string.Empty;
    }

    internal static class StatusBarResources
    {
        internal static string SaveSuccess => string.Empty;
        internal static string VehicleOnRoadUser => string.Empty;
    }

    internal static class VehicleResources
    {
        internal static string FuelSaverDateMissing => string.Empty;
        internal static string PassengerVehicleOdoRUCConditionWarningMessage => string.Empty;
        internal static string SystemEventVehicleCreated => string.Empty;
    }

    internal static class ExceptionResources
    {
        internal static string CreateFormVehicleClassFail => string.Empty;
        internal static string ExceptionRefreshDataErrorTitle => string.Empty;
    }

    internal static class MessageBoxTextResources
    {
        internal static string ReportNotFoundErrorText => string.Empty;
    }

    internal static class DealerzoneResources
    {
        internal static string MotorWebLoadMessageText => string.Empty;
    }

    internal static class ResourceMessages
    {
        internal static string DealerzoneSwitchApplicationContextMessage => string.Empty;
    }

    internal static class UICaptions
    {
        internal static string Revoke => string.Empty;
    }

    internal static class ExportCriterionResources
    {
        internal static string ExportCriterion => string.Empty;
    }

    /// <summary>Control names and texts of the motorcycle form.</summary>
    internal static class SalesDesktopStrings
    {
        internal const string MotorcycleFormName = "MotorcycleForm";
        internal static string MotorcycleFormText => string.Empty;
        internal static string MultiplePrintMenuText => string.Empty;
        internal const string PanelExpensesSummaryName = "PanelExpensesSummary";
        internal const string PanelMainName = "PanelMain";
        internal static string PrintMenuText => string.Empty;
        internal const string TabMainName = "TabMain";
        internal const string TabPageAdminName = "TabPageAdmin";
        internal static string TabPageAdminText => string.Empty;
        internal const string TabPageAttachmentsName = "TabPageAttachments";
        internal static string TabPageAttachmentsText => string.Empty;
        internal const string TabPageBasicsName = "TabPageBasics";
        internal static string TabPageBasicsText => string.Empty;
        internal const string TabPageCustomName = "TabPageCustom";
        internal static string TabPageCustomText => string.Empty;
        internal const string TabPageExpensesName = "TabPageExpenses";
        internal static string TabPageExpensesText => string.Empty;
        internal const string TabPageExportName = "TabPageExport";
        internal static string TabPageExportText => string.Empty;
        internal const string TabPageExteriorName = "TabPageExterior";
        internal static string TabPageExteriorText => string.Empty;
        internal const string TabPageMechanicalName = "TabPageMechanical";
        internal static string TabPageMechanicalText => string.Empty;
        internal const string TabPagePurchaseName = "TabPagePurchase";
        internal static string TabPagePurchaseText => string.Empty;
        internal const string TabPageSummaryName = "TabPageSummary";
        internal static string TabPageSummaryText => string.Empty;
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
