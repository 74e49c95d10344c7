namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
    /// <summary>
    /// Holder of the named strings that the accounting packages name as Resources.Data, each under its working value.
    /// </summary>
    internal static class Resources
    {
        internal static class Data
        {
            internal static string AccPacExportPayoutInvoiceNoFormat => "{0}-{1}";
            internal static string AccPacExportProcessAborted => "Acc pac export process aborted";
            internal static string AccPacExportProcessComplete => "Acc pac export process complete";
            internal static string AccPacExportProcessConnecting => "Acc pac export process connecting";
            internal static string AccPacExportProcessErrorInvoiceCaption => "Acc pac export process error invoice caption: {0}, {1}, {2}, {3}";
            internal static string AccPacExportProcessErrorValidationErrorCaption => "Acc pac export process error validation error caption: {0}";
            internal static string AccPacExportProcessErrorValidationFailed => "Acc pac export process error validation failed";
            internal static string AccPacExportProcessErrorsEvent => "Acc pac export process errors event";
            internal static string AccPacExportProcessErrorsEventDetails => "Acc pac export process errors event details";
            internal static string AccPacExportProcessInactive => "Acc pac export process inactive";
            internal static string AccPacExportProcessIncomplete => "Acc pac export process incomplete: {0}";
            internal static string AccPacExportProcessIncompletePayoutReason => "Acc pac export process incomplete payout reason: {0}";
            internal static string AccPacExportProcessIncompleteRecvReason => "Acc pac export process incomplete recv reason: {0}";
            internal static string AccPacExportProcessNoActiveItems => "Acc pac export process no active items";
            internal static string AccPacExportProcessPayoutsExport => "Acc pac export process payouts export";
            internal static string AccPacExportProcessReceivablesExport => "Acc pac export process receivables export";
            internal static string AccPacExportProcessSaving => "Acc pac export process saving";
            internal static string AccPacExportProcessStart => "Acc pac export process start";
            internal static string AccPacExportProcessTasks => "Acc pac export process tasks";
            internal static string AccPacExportProcessTransactionCaption => "Acc pac export process transaction caption";
            internal static string AccPacExportQueryContact => "Name.ToLower()==\"{0}\"";
            internal static string AccPacExportQuote => "\"";
            internal static string AccPacExportQuoteEscape => "\"\"";
            internal static string AccPacExportQuoteSeparator => ",";
            internal static string AccPacExportSegmentTitle => "Acc pac export segment title";
            internal static string AccPacExportTrackingDealer => "Acc pac export tracking dealer";
            internal static string AccPacExportTrackingStockNo => "Acc pac export tracking stock no";
            internal static string AccPacExportUnknownDealer => "Acc pac export unknown dealer";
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
