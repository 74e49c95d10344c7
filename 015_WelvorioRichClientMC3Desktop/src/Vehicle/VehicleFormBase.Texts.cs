/*
 * Keeps fixed texts and names as static members of small classes, so each caller reads a property
 * or constant by name. Texts are expression-bodied properties that return the same literal on each
 * read. Control names and menu commands are const, so their values are compiled into the code that
 * uses them. Several texts carry a {0} placeholder that callers fill through formatting. The last
 * three classes give form-specific names to VehiclePurchaseType and
 * DocumentSignatureWorkflowStatus members.
 */
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    // The text holders that the vehicle forms (VehicleFormBase and the class forms) name. Their
    // resource files are not in the source, so every text holds what its callers show; names that a form gives its
    // controls or compares as menu commands are their own names.

    internal static class UIMenus
    {
        /// <summary>
        /// Each member is a read-only property returning a string literal, so callers read it like
        /// a field but cannot assign it. A caption is display text and can change without touching
        /// any const name in this file.
        /// </summary>
        internal static string MenuActivities => "Activities";
        internal static string MenuCleanVehicleAmounts => "Clean vehicle amounts";
        // The tool item of this caption opens the vehicle summary sheet (VehicleReportSummary).
        internal static string MenuCreateInvoice => "Summary sheet";
        internal static string MenuDealerzone => "Dealerzone";
        internal static string MenuDigitalCarSign => "Digital car sign";
        /// <summary>
        /// The Car Alliance V1 and new-request captions share the MenuDigitalCarSign prefix only in
        /// their names. Their values have no link to the Digital car sign caption.
        /// </summary>
        internal static string MenuDigitalCarSignCarAllianceV1 => "Car Alliance V1";
        internal static string MenuDigitalCarSignNewRequest => "New signing request";
        internal static string MenuExportedItems => "Exported items";
        internal static string MenuFile => "File";
        internal static string MenuInbox => "Inbox";
        internal static string MenuInsights => "Insights";
        internal static string MenuLoadCheck => "Load vehicle check";
        internal static string MenuLoadMotorWeb => "Load from MotorWeb";
        internal static string MenuOnBehalfAgreement => "On-behalf agreement";
        internal static string MenuOnBehalfOf => "On behalf of";
        internal static string MenuOnBehalfPurchase => "Purchase on behalf";
        internal static string MenuOnBehalfReturn => "Return on behalf";
        internal static string MenuProfit => "Profit";
        // The tool item of this caption prints the vehicle's CIN (VehicleReportVIN), beside the Reports drop-down.
        internal static string MenuReports => "CIN";
        internal static string MenuRestoreCheck => "Restore vehicle check";
        internal static string MenuRestoreMotorWeb => "Restore MotorWeb data";
        internal static string MenuSave => "Save";
        internal static string MenuSellVehicle => "Sell vehicle";
        internal static string MenuTasks => "Tasks";
        internal static string MenuTrader => "Trader";
        internal static string MenuTransfer => "Transfer";
        internal static string MenuViewActiveSigningRequest => "View active signing request";
    }

    internal static class UIResources
    {
        /// <summary>
        /// The {0} takes a count. The text writes document(s) rather than switching between
        /// singular and plural, so it reads correctly for one or many.
        /// </summary>
        internal static string AttachmentCommandDocumentUploadSucceed => "{0} document(s) uploaded";
        /// <summary>
        /// This single-item question takes the attachment's name in {0}, while
        /// AttachmentUnlinkDeleteQuestions below takes the number selected, so the two are not
        /// interchangeable.
        /// </summary>
        internal static string AttachmentUnlinkDeleteQuestion => "Remove the attachment {0}?";
        internal static string AttachmentUnlinkDeleteQuestions => "Remove the {0} selected attachments?";
        internal static string AttachmentUnlinkDeleteSucceed => "{0} attachment(s) removed";
        /// <summary>
        /// Ends with a colon and a space, so a list of the items that failed can follow it directly
        /// in the same message.
        /// </summary>
        internal static string CarCheckLoadErrorMessageText => "Some items could not be loaded: ";
        internal static string CarCheckLoadSuccessMessageText => "All items were loaded.";
        internal static string CarCheckUnableToPerformReversal => "This vehicle has no trader acquisition to reverse.";
        /// <summary>
        /// By their wording, one create question asks whether to start again after a completed
        /// request and the other whether to resend the code of a request already sent. The two
        /// Completed texts below report each outcome.
        /// </summary>
        internal static string DigitalCarSignCreateQuestionContinueRequest => "This vehicle already has a completed signing request. Create a new one?";
        internal static string DigitalCarSignCreateQuestionResendCode => "A signing request has already been sent for this vehicle. Send its code again?";
        internal static string DigitalCarSignCreateResendCodeCompleted => "The signing code was sent again.";
        internal static string DigitalCarSignCreateSendCodeCompleted => "The signing request was sent.";
        /// <summary>
        /// {0} takes the request being revoked. The reason prompt below has no placeholder.
        /// </summary>
        internal static string DigitalCarSignRevokeQuestionRequestRevoke => "Revoke the signing request {0}?";
        internal static string DigitalCarSignRevokeRequestReason => "Reason for revoking the request:";
        internal static string DigitalCarSignRevokeRequestRevokeCompleted => "The signing request was revoked.";
        internal static string DigitalCarSignSaveChangesFirst => "Save the vehicle's changes first.";
        internal static string ErrorSelectManufacturer => "Select a manufacturer first.";
        internal static string ErrorSelectModel => "Select a model first.";
        internal static string RoadUserEnable => "Apply road user charges to this vehicle?";
        /// <summary>
        /// In both on-behalf questions {0} takes what is purchased or returned, and both are worded
        /// as yes/no questions.
        /// </summary>
        internal static string VehicleOnBehalfPurchaseQuestion => "Purchase {0} on behalf?";
        internal static string VehicleOnBehalfReturnQuestion => "Return {0} on behalf?";
    }

    internal static class MessageBoxTitleResources
    {
        internal static string Question => "Question";
        internal static string Success => "Success";
        internal static string UnableToLoadReport => "Report unavailable";
    }

    /// <summary>
    /// Display names of reports. The suffixes in the member names do not appear in the texts.
    /// </summary>
    internal static class ReportResources
    {
        internal static string BuyAtGateAgreementUK_Name => "Buy at gate agreement";
        internal static string FuelAndSafetyLabelUK_Name => "Fuel and safety label";
        internal static string FuelSaverZAF_Name => "Fuel saver";
        internal static string MR1BZAF_Name => "MR1B";
        internal static string TelvaRexVehicleReport_Name => "TelvaRex vehicle report";
        internal static string VehicleFinancialDetailsZAF_Name => "Vehicle financial details";
        internal static string VehicleStockIDCard_Name => "Stock ID card";
    }

    internal static class ClientResources
    {
        internal static string AccountingCreateNewPOQuestion => "Create a new purchase order for this expense?";
        internal static string Documents => "Documents";
        internal static string Reports => "Reports";
        internal static string Utilities => "Utilities";
    }

    internal static class StatusBarResources
    {
        internal static string SaveSuccess => "Saved";
        internal static string VehicleOnRoadUser => "Road user charges";
    }

    internal static class VehicleResources
    {
        internal static string FuelSaverDateMissing => "Enter the vehicle's fuel saver date first.";
        internal static string PassengerVehicleOdoRUCConditionWarningMessage => "The odometer reading is past the road user charges end reading.";
        /// <summary>
        /// Of the vehicle texts only this one has a placeholder, {0}, for the vehicle it names. The
        /// other two are shown as written.
        /// </summary>
        internal static string SystemEventVehicleCreated => "Vehicle {0} created";
    }

    internal static class ExceptionResources
    {
        internal static string CreateFormVehicleClassFail => "There is no form for this vehicle class.";
        internal static string ExceptionRefreshDataErrorTitle => "Error";
    }

    internal static class MessageBoxTextResources
    {
        internal static string ReportNotFoundErrorText => "The report was not found.";
    }

    internal static class DealerzoneResources
    {
        internal static string MotorWebLoadMessageText => "Load this vehicle's details from MotorWeb?";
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
        internal static string ExportCriterion => "Export criteria";
    }

    /// <summary>Control names and texts of the motorcycle form.</summary>
    internal static class SalesDesktopStrings
    {
        /// <summary>
        /// Each tab page has a const name and a Text caption property. The name is a compile-time
        /// constant that a control's Name can be set from and compared with. The caption is display
        /// text only, so changing it leaves every name, and anything keyed on it, as it was.
        /// </summary>
        internal const string MotorcycleFormName = "MotorcycleForm";
        internal static string MotorcycleFormText => "Motorcycle";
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
        /// <summary>
        /// These names sit one class deeper, so callers write
        /// PassengerVehicleFormResources.MessageLabels and then the member. Each value is its
        /// member name without the Name suffix.
        /// </summary>
        internal static class MessageLabels
        {
            internal const string LabelLineItemsMenuName = "LabelLineItemsMenu";
            internal const string LabelHistoryMenuName = "LabelHistoryMenu";
        }
    }

    /// <summary>Menu commands that the motorhome form disables.</summary>
    internal static class ViewActionHandler
    {
        /// <summary>
        /// Each value equals its member name, so nameof on the member would give the same string
        /// that is compared as a command.
        /// </summary>
        internal const string RecomputeRisk = "RecomputeRisk";
        internal const string ViewColor = "ViewColor";
    }

    /// <summary>
    /// The vehicle's purchase type (the Member of its PurchaseType lookup) as the vehicle form
    /// compares it: other names of the VehiclePurchaseType members.
    /// </summary>
    internal static class PurchaseType
    {
        /// <summary>
        /// Casting each enum member to int makes these compile-time constants, usable as switch
        /// cases against an int purchase type. Renumbering VehiclePurchaseType moves them along
        /// with it.
        /// </summary>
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
        /// <summary>
        /// Sent is the same value as Incomplete. Any test for Sent therefore matches every
        /// Incomplete request, including one that is simply waiting.
        /// </summary>
        internal const DocumentSignatureWorkflowStatus Sent = DocumentSignatureWorkflowStatus.Incomplete;
        /// <summary>
        /// Expired and Cancelled are one value, so a comparison cannot tell an expired request from
        /// one cancelled for another reason.
        /// </summary>
        internal const DocumentSignatureWorkflowStatus Expired = DocumentSignatureWorkflowStatus.Cancelled;
        internal const DocumentSignatureWorkflowStatus Complete = DocumentSignatureWorkflowStatus.Complete;
    }
}
