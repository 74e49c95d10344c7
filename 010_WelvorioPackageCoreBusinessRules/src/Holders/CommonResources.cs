namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the business rules name as CommonResources; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class CommonResources
    {
        internal static string AccAuditMismatch => string.Empty;
        internal static string AccAuditMismatchChangeV2 => string.Empty;
        internal static string AccAuditMismatchChanged => string.Empty;
        internal static string AccAuditMismatchDeleted => string.Empty;
        internal static string AccountingEntryEndPeriodValidation => string.Empty;
        internal static string AccountingEntryPeriodValidation => string.Empty;
        internal static string AccountingEntryStartPeriodValidation => string.Empty;
        internal static string ExportItemTypeInvalid => string.Empty;
        internal static string InvoiceDiscount => string.Empty;
    }
}
