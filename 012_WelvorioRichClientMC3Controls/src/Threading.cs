namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Threading
    {
        internal static class Resources
        {
            internal static class Language
            {
                internal static string GetNotLocalizedMessage(string name) => name;
            }
        }
    }
}
