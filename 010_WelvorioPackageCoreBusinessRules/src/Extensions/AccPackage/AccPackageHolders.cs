/*
 * Keeps the messages, format patterns and file names the accounting export uses as static
 * read-only properties, each getter returning a fixed literal. Resources.Data holds progress
 * texts, error captions and composite format strings, and Constants holds the three CSV file
 * names. Callers read them like resource entries, with no resource lookup involved.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
    /// <summary>
    /// Holder of the named strings that the accounting packages name as Resources.Data, each under its working value.
    /// </summary>
    internal static class Resources
    {
        internal static class Data
        {
            /// <summary>
            /// Composite format: String.Format with 1001 and 2 gives "1001-2".
            /// </summary>
            internal static string AccPacExportPayoutInvoiceNoFormat => "{0}-{1}";
            internal static string AccPacExportProcessAborted => "The export was stopped: Xero could not be reached.";
            internal static string AccPacExportProcessComplete => "The export is complete.";
            internal static string AccPacExportProcessConnecting => "Connecting to Xero...";
            /// <summary>
            /// The arguments appear out of positional order, and {0:d} prints argument 0 as the
            /// current culture's short date, so the text can differ between cultures. The trailing
            /// CRLF lets several captions be appended one after another.
            /// </summary>
            internal static string AccPacExportProcessErrorInvoiceCaption => "Invoice {2} of {0:d} for {1}: {3}\r\n";
            internal static string AccPacExportProcessErrorValidationErrorCaption => " {0}";
            internal static string AccPacExportProcessErrorValidationFailed => "Xero did not accept the data:";
            internal static string AccPacExportProcessErrorsEvent => "Accounting export";
            internal static string AccPacExportProcessErrorsEventDetails => "Some items were not exported to the accounting package.";
            internal static string AccPacExportProcessInactive => "Saving the inactive items...";
            /// <summary>
            /// {0} is the count: with 3 the text reads "The export is incomplete: 3 item(s) were
            /// not exported."
            /// </summary>
            internal static string AccPacExportProcessIncomplete => "The export is incomplete: {0} item(s) were not exported.";
            internal static string AccPacExportProcessIncompletePayoutReason => "Payouts not exported:\r\n{0}";
            internal static string AccPacExportProcessIncompleteRecvReason => "Receivables not exported:\r\n{0}";
            internal static string AccPacExportProcessNoActiveItems => "There are no active items to export.";
            internal static string AccPacExportProcessPayoutsExport => "Exporting payouts...";
            internal static string AccPacExportProcessReceivablesExport => "Exporting receivables...";
            internal static string AccPacExportProcessSaving => "Saving the exported items...";
            internal static string AccPacExportProcessStart => "Starting the export...";
            internal static string AccPacExportProcessTasks => "Exporting contacts...";
            internal static string AccPacExportProcessTransactionCaption => "The export item is neither receivable nor payable, so it has no tax rate.";
            /// <summary>
            /// Filled with String.Format, {0} lands between the escaped quotes, so "abc" gives the
            /// text Name.ToLower()=="abc".
            /// </summary>
            internal static string AccPacExportQueryContact => "Name.ToLower()==\"{0}\"";
            /// <summary>
            /// Quote, QuoteEscape and QuoteSeparator fit the usual CSV rule: a field is wrapped in
            /// quotes, each quote inside it is doubled, and fields are joined with commas. So a"b
            /// becomes "a""b".
            /// </summary>
            internal static string AccPacExportQuote => "\"";
            internal static string AccPacExportQuoteEscape => "\"\"";
            internal static string AccPacExportQuoteSeparator => ",";
            internal static string AccPacExportSegmentTitle => ": ";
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
        /// <summary>
        /// Plain file names with no folder, so where each file lands depends on the path it is
        /// combined with.
        /// </summary>
        internal static string fileNameXeroContactBase => "Contacts.csv";
        internal static string fileNameXeroPayableBase => "Payables.csv";
        internal static string fileNameXeroReceivableBase => "Receivables.csv";
    }
}
