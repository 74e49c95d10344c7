namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>Holder of the accounting views' message texts, whose resource file is not in the source: each holds what its name says.</summary>
    internal static class StringTokenConstants
    {
        internal static string PERFORMING_EXTRACT => "Exporting...";
        internal static string PERFORM_EXTRACT => "The export is still running. Do you want to stop it?";
        internal static string Q_ARE_YOU_SURE => "Are you sure?";
        internal static string ACCOUNTING_EXPORTED_ITEMS => "Accounting exported items";
    }
}
