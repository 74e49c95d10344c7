namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class DOSystem
    {
        internal static string Warning => string.Empty;
    }
}
