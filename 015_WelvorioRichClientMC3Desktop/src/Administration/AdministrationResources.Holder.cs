namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Texts of the administration wizards' resource files, which are not in the source: each is
    /// empty.
    /// </summary>
    internal static class AdministrationResources
    {
        internal static string Z65054 => string.Empty;
    }

    /// <summary>Common button texts of a resource file that is not in the source: each is empty.</summary>
    internal static class UiCommon
    {
        internal static string ButtonClose => string.Empty;
    }
}
