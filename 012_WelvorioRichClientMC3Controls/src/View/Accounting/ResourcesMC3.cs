namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the accounting views' resource strings, whose resource file is not in the source:
    /// each text is empty. EXECUTING_COMPLETE is a command: the one AccExportMonitor raises when a run ends;
    /// ExcludeEllipsis, View, ViewAccount and ReloadItems are the commands of AccExportInvoices' menu and buttons.
    /// </summary>
    internal static class ResourcesMC3
    {
        internal const string EXECUTING_COMPLETE = "CommandLog";
        internal static string OK => string.Empty;
        internal const string ExcludeEllipsis = "ExcludeEllipsis";
        internal const string View = "View";
        internal const string ViewAccount = "ViewAccount";
        internal const string ReloadItems = "ReloadItems";
        internal static string ExportView => string.Empty;
        internal static string ExcludeAccExportItemsMsg => string.Empty;
        internal static string ExcludeAccExportItemsSharedMsg => string.Empty;
        internal static string ExcludeAccExportItemContinue => string.Empty;
        internal static string ExcludeAccExportItemsMsgTitle => string.Empty;
        internal static string AccExportItemBatchPicklist => string.Empty;
        internal static string Unknown => string.Empty;
    }
}
