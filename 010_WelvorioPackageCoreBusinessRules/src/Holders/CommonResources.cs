namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as CommonResources, each under its working value.
    /// </summary>
    internal static class CommonResources
    {
        internal static string AccAuditMismatch => "Acc audit mismatch: {0}";
        internal static string AccAuditMismatchChangeV2 => "Acc audit mismatch change v 2: {0}";
        internal static string AccAuditMismatchChanged => "Acc audit mismatch changed: {0}, {1}";
        internal static string AccAuditMismatchDeleted => "Acc audit mismatch deleted: {0}";
        internal static string AccountingEntryEndPeriodValidation => "Accounting entry end period validation: {0}";
        internal static string AccountingEntryPeriodValidation => "Accounting entry period validation: {0}, {1}";
        internal static string AccountingEntryStartPeriodValidation => "Accounting entry start period validation: {0}";
        internal static string ExportItemTypeInvalid => "Export item type invalid";
        internal static string InvoiceDiscount => "Invoice discount";
    }
}
