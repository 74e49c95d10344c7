namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Holder of the dialogs' message texts, whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Messages
    {
        internal static string ConfirmDelete => "Do you want to delete {0}?";
    }
}
