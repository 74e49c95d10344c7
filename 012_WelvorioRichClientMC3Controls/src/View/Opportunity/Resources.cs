namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Resources
    {
        internal static string String(string name) => string.Empty;
    }
}
