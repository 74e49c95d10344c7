namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the administration views; the resource file is not in the source, so each string is empty.
    public partial class Resources
    {
        internal static string inventory_ReportDetailsFilenameLabel => string.Empty;
        internal static string app_DeactivateText => string.Empty;
        internal static string app_activateFileMenuText => string.Empty;
    }
}
