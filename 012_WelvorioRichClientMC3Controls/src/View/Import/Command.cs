namespace Welvorio.RichClient.MC3Controls.View.Import
{
    /// <summary>Commands of the import monitor: BROWSE is raised by ImportMonitor when an import ends and handled by ImportMonitorForm.</summary>
    internal static class Command
    {
        internal const string BROWSE = "BROWSE";
        internal const string REFRESH_LIST = "REFRESH_LIST";
    }
}
