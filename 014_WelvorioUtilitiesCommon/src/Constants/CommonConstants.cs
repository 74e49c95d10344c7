namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Holder of the purchase order form's commands, texts and formats, whose source is not in the
    /// source. The commands it compares carry their own names; the texts are the words the
    /// form shows; the formats are the plain date and currency ones.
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
        public const string toolSave = "Save";
        public const string menuFiles = "Files";
        public const string commStateSaved = "Saved";
        public const string commEmailSendPurchaseOrder = "E-mail purchase order";
        public const string commEmailSendPurchaseOrderConfirm = "The purchase order has been sent.";
        public const string commMessageErrPurchaseOrderAttachedToVecExp = "The purchase order is attached to a vehicle expense.";
        public const string commMessageErrPurchaseOrderSave = "The purchase order could not be saved: ";
        public const string commMessageErrTitleReport = "Print purchase order";
        public const string commMessageErrVeicleReadOnly = "The vehicle is read-only.";
        public const string commMessageTextErrReportMfpOrderFormPrint = "Only an approved purchase order can be printed.";
        public const string commMessageTitleErrPurchaseOrderSave = "Save purchase order";

        // The line ending put between appended comments (the opportunity activity forms).
        public static readonly string LineEnding = System.Environment.NewLine;
    }
}
