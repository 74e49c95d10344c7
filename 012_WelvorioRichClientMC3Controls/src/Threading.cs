namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every
    /// string is empty.
    /// </summary>
    internal static class Threading
    {
        internal static class Resources
        {
            internal static class Language
            {
                internal static string GetNotLocalizedMessage(string name) => string.Empty;
            }
        }
    }
}
