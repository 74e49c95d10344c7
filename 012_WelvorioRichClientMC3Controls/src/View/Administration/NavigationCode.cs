namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Holder of the address views' hidden navigation keys; none is decoded, each is empty.
    /// </summary>
    internal static class NavigationCode
    {
        internal static string CompanyEditorView => string.Empty;
    }
}
