namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Command identifiers of the opportunity views; each carries its own name, so that they stay distinct.
    /// </summary>
    internal static class Constants
    {
        internal static class CommandNames
        {
            internal const string CreateNextAct = "CreateNextAct";
            internal const string CreateOriginEnum = "CreateOriginEnum";
            internal const string Navigate = "Navigate";
        }
    }
}
