namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Holder of the address views' navigation keys; each holds what its name says.
    /// </summary>
    internal static class NavigationCode
    {
        internal static string CompanyEditorView => "Company editor view";
    }
}
