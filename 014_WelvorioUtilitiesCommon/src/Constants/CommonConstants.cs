namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Holder of the purchase order form's commands, texts and formats, whose source is not in the
    /// source. The commands it compares carry their own names; the texts are plain words
    /// from their names; the formats are the plain date and currency ones.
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
        public const string toolSave = "Tool save";
        public const string menuFiles = "Menu files";
        public const string commStateSaved = "Comm state saved";
        public const string commEmailSendPurchaseOrder = "Comm email send purchase order";
        public const string commEmailSendPurchaseOrderConfirm = "Comm email send purchase order confirm";
        public const string commMessageErrPurchaseOrderAttachedToVecExp = "Comm message err purchase order attached to vec exp: ";
        public const string commMessageErrPurchaseOrderSave = "Comm message err purchase order save: ";
        public const string commMessageErrTitleReport = "Comm message err title report";
        public const string commMessageErrVeicleReadOnly = "Comm message err veicle read only: ";
        public const string commMessageTextErrReportMfpOrderFormPrint = "Comm message text err report mfp order form print";
        public const string commMessageTitleErrPurchaseOrderSave = "Comm message title err purchase order save";

        // The line ending put between appended comments (the opportunity activity forms).
        public static readonly string LineEnding = System.Environment.NewLine;
    }
}
