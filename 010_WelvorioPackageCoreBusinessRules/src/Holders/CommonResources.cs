/*
 * Supplies the fixed English texts and composite format templates that the business rules fill in
 * for export-item audit changes and for checks on the open accounting period.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the business rules name as CommonResources, each under its working value.
    /// </summary>
    internal static class CommonResources
    {
        /// <summary>
        /// {0:N2} prints a number with group separators and two decimals, so 1234.5 becomes
        /// 1,234.50 under en-US culture.
        /// </summary>
        internal static string AccAuditMismatch => "Export item added: {0:N2}";
        internal static string AccAuditMismatchChangeV2 => "Export item changed: {0:N2}";
        internal static string AccAuditMismatchChanged => "The accounting audit changed from {0} to {1}.";
        internal static string AccAuditMismatchDeleted => "Export item deleted: {0:N2}";
        internal static string AccountingEntryEndPeriodValidation => "The date must be on or before {0:d}, the end of the open accounting period.";
        /// <summary>
        /// Both {0:d} and {1:d} use the culture's short date pattern: the period start comes first,
        /// then the end.
        /// </summary>
        internal static string AccountingEntryPeriodValidation => "The date must be in the open accounting period, from {0:d} to {1:d}.";
        internal static string AccountingEntryStartPeriodValidation => "The date must be on or after {0:d}, the start of the open accounting period.";
        internal static string ExportItemTypeInvalid => "The export item's type is not supported.";
        internal static string InvoiceDiscount => "Invoice discount";
    }
}
