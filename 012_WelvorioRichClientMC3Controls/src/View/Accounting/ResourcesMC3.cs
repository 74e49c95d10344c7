namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the accounting views' resource strings, whose resource file is not in the source:
    /// each text holds what its name says. EXECUTING_COMPLETE is a command: the one AccExportMonitor raises when a run ends;
    /// ExcludeEllipsis, View, ViewAccount and ReloadItems are the commands of AccExportInvoices' menu and buttons.
    /// </summary>
    internal static class ResourcesMC3
    {
        internal const string EXECUTING_COMPLETE = "CommandLog";
        internal static string OK => "OK";
        internal const string ExcludeEllipsis = "ExcludeEllipsis";
        internal const string View = "View";
        internal const string ViewAccount = "ViewAccount";
        internal const string ReloadItems = "ReloadItems";
        internal static string ExportView => "Export view";
        internal static string ExcludeAccExportItemsMsg => "{0} selected item(s) will be excluded from the export.";
        internal static string ExcludeAccExportItemsSharedMsg => " {0} more item(s) of the same sale will be excluded with them.";
        internal static string ExcludeAccExportItemContinue => "\r\n\r\nDo you want to continue?";
        internal static string ExcludeAccExportItemsMsgTitle => "Exclude items";
        internal static string AccExportItemBatchPicklist => "{0} by {1}";
        internal static string Unknown => "Unknown";
    }
}
