namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
    /// <summary>
    /// Holder of the named strings that the accounting packages name as Resources.Data, each under its working value.
    /// </summary>
    internal static class Resources
    {
        internal static class Data
        {
            internal static string AccPacExportPayoutInvoiceNoFormat => string.Empty;
            internal static string AccPacExportProcessAborted => string.Empty;
            internal static string AccPacExportProcessComplete => string.Empty;
            internal static string AccPacExportProcessConnecting => string.Empty;
            internal static string AccPacExportProcessErrorInvoiceCaption => string.Empty;
            internal static string AccPacExportProcessErrorValidationErrorCaption => string.Empty;
            internal static string AccPacExportProcessErrorValidationFailed => string.Empty;
            internal static string AccPacExportProcessErrorsEvent => string.Empty;
            internal static string AccPacExportProcessErrorsEventDetails => string.Empty;
            internal static string AccPacExportProcessInactive => string.Empty;
            internal static string AccPacExportProcessIncomplete => string.Empty;
            internal static string AccPacExportProcessIncompletePayoutReason => string.Empty;
            internal static string AccPacExportProcessIncompleteRecvReason => string.Empty;
            internal static string AccPacExportProcessNoActiveItems => string.Empty;
            internal static string AccPacExportProcessPayoutsExport => string.Empty;
            internal static string AccPacExportProcessReceivablesExport => string.Empty;
            internal static string AccPacExportProcessSaving => string.Empty;
            internal static string AccPacExportProcessStart => string.Empty;
            internal static string AccPacExportProcessTasks => string.Empty;
            internal static string AccPacExportProcessTransactionCaption => string.Empty;
            internal static string AccPacExportQueryContact => string.Empty;
            internal static string AccPacExportQuote => string.Empty;
            internal static string AccPacExportQuoteEscape => string.Empty;
            internal static string AccPacExportQuoteSeparator => string.Empty;
            internal static string AccPacExportSegmentTitle => string.Empty;
            internal static string AccPacExportTrackingDealer => string.Empty;
            internal static string AccPacExportTrackingStockNo => string.Empty;
            internal static string AccPacExportUnknownDealer => string.Empty;
        }
    }

    /// <summary>
    /// Holder of the named strings that the accounting packages name as Constants, each under its working value.
    /// </summary>
    internal static class Constants
    {
        internal static string fileNameXeroContactBase => "Contacts.csv";
        internal static string fileNameXeroPayableBase => "Payables.csv";
        internal static string fileNameXeroReceivableBase => "Receivables.csv";
    }
}
