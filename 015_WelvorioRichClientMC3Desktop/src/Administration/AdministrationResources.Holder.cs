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

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>Texts of the body style wizard's resource file, which is not in the source: each is empty.</summary>
    internal static class ResourceAdmin
    {
        internal static string _TitleOptionBodyStyle => string.Empty;
        internal static string _AppWizardBodyStyleOptionName => string.Empty;
        internal static string _VehicleDetailsName => string.Empty;
        internal static string _WizardStepBodyStyleEditName => string.Empty;
    }

    /// <summary>Command texts of a resource file that is not in the source: each is empty.</summary>
    internal static class ResourceBF
    {
        internal static string _CommandFinish => string.Empty;
    }
}
