namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Holder of the dialogs' message texts, whose resource file is not in the source. Nothing is
    /// supplied: every string is empty.
    /// </summary>
    internal static class Messages
    {
        internal static string ConfirmDelete => string.Empty;
    }
}
