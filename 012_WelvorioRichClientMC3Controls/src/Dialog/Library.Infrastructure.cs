namespace Welvorio.RichClient.MC3Controls.Library
{
    /// <summary>
    /// Holder of the language labels and messages that the dialogs look up by key; their language
    /// file is not in the source, so each is empty.
    /// </summary>
    internal static class Infrastructure
    {
        internal static string GetLanguageLabel(string key) => string.Empty;

        internal static string GetLanguageMessage(string key) => string.Empty;
    }
}
