namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Holder of the accounting views' resource strings, whose resource file is not in the source:
    /// each text is empty. EXECUTING_COMPLETE is a command: the one AccExportMonitor raises when a run ends.
    /// </summary>
    internal static class ResourcesMC3
    {
        internal const string EXECUTING_COMPLETE = "CommandLog";
        internal static string OK => string.Empty;
    }
}
