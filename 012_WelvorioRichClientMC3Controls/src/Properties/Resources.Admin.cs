namespace Welvorio.RichClient.MC3Controls.Properties
{
    // Strings of the administration views; the resource file is not in the source, so each string holds what its name says.
    public partial class Resources
    {
        internal static string inventory_ReportDetailsFilenameLabel => "File: {0} ({1})";
        internal static string app_DeactivateText => "Deactivate";
        internal static string app_activateFileMenuText => "Activate";
    }
}
