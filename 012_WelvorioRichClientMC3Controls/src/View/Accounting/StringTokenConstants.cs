namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>Holder of the accounting views' message texts, whose resource file is not in the source: each is empty.</summary>
    internal static class StringTokenConstants
    {
        internal static string PERFORMING_EXTRACT => string.Empty;
        internal static string PERFORM_EXTRACT => string.Empty;
        internal static string Q_ARE_YOU_SURE => string.Empty;
        internal static string ACCOUNTING_EXPORTED_ITEMS => string.Empty;
    }
}
