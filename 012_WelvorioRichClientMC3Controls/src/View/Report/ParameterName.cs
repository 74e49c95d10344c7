namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>Key suffixes of report parameter fields.</summary>
    internal static class ParameterName
    {
        internal const string INTERNAL_LOOKUP_ID = "LookupInternalId";
    }
}
