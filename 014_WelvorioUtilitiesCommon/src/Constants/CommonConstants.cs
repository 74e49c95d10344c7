namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Holder of the purchase order form's commands, texts and formats, whose source is not in the
    /// source. The commands it compares carry their own names; the texts are empty (as the other
    /// text holders whose resources are missing); the formats are the plain date and currency ones.
    /// </summary>
    public static partial class CommonConstants
    {
        // Commands
        public const string commSave = "commSave";
        public const string comPrint = "comPrint";
        public const string commEmailPurchaseOrder = "commEmailPurchaseOrder";
        public const string commApprovePurchaseOrder = "commApprovePurchaseOrder";
        public const string commCancelPurchaseOrder = "commCancelPurchaseOrder";
        public const string commCreateOrdRepeat = "commCreateOrdRepeat";
        public const string commCreateOrdRepeatForSupplier = "commCreateOrdRepeatForSupplier";
        public const string commCreateOrdRepeatForVehicle = "commCreateOrdRepeatForVehicle";
        public const string commCreateFormSupplier = "commCreateFormSupplier";
        public const string commCreateFormCategory = "commCreateFormCategory";

        // Report criteria: the parameter that hands the orders to the purchase order report (the search names it ReportParam_PurchaseOrderIds).
        public const string FieldCriteriaPurchaseOrderList = ExternalConstants.ReportParam_PurchaseOrderIds;

        // Formats
        public const string FormatDate = "d";
        public const string FormatMoneyWCurr = "C";

        // Texts
        public const string toolSave = "";
        public const string menuFiles = "";
        public const string commStateSaved = "";
        public const string commEmailSendPurchaseOrder = "";
        public const string commEmailSendPurchaseOrderConfirm = "";
        public const string commMessageErrPurchaseOrderAttachedToVecExp = "";
        public const string commMessageErrPurchaseOrderSave = "";
        public const string commMessageErrTitleReport = "";
        public const string commMessageErrVeicleReadOnly = "";
        public const string commMessageTextErrReportMfpOrderFormPrint = "";
        public const string commMessageTitleErrPurchaseOrderSave = "";

        // The line ending put between appended comments (the opportunity activity forms).
        public static readonly string LineEnding = System.Environment.NewLine;
    }
}
