namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Texts of the administration wizards' resource files, which are not in the source: each text holds what its callers show.
    /// </summary>
    internal static class AdministrationResources
    {
        internal static string Z65054 => string.Empty;
        // The dealership wizard's texts (Administration/Dealership).
        internal static string WizardCaptionDealership => "Dealerships";
        internal static string WizardStepDealershipEditTextAdd => "Enter the new dealership's details.";
        internal static string WizardStepDealershipEditTextEdit => "Change the dealership's details.";
        internal static string WizardStepDealershipEditTitle => "Dealership details";
        internal static string DisplayMemberName => "Display member name";
        internal static string MessageConfirmDeleteDealership => "Delete the dealership {0}?";
    }

    /// <summary>Common button texts of a resource file that is not in the source: each text holds what its callers show.</summary>
    internal static class UiCommon
    {
        internal static string ButtonClose => "Close";
    }
}

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>Texts of the body style wizard's resource file, which is not in the source: each text holds what its callers show.</summary>
    internal static class ResourceAdmin
    {
        internal static string _TitleOptionBodyStyle => "Body style";
        internal static string _AppWizardBodyStyleOptionName => "App wizard body style option name";
        internal static string _VehicleDetailsName => "Vehicle details name";
        internal static string _WizardStepBodyStyleEditName => "Wizard step body style edit name";
    }

    /// <summary>Command texts of a resource file that is not in the source: each text holds what its callers show.</summary>
    internal static class ResourceBF
    {
        internal static string _CommandFinish => "Finish";
    }
}

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>Texts of the advert spec wizard's resource file, which is not in the source: each text holds what its callers show.</summary>
    internal static class ResourceDesktop
    {
        internal static string _AppWizardAdvertSpecName => "App wizard advert spec name";
        internal static string _MessageAdvertSpecDelete => "Delete the advert spec {0}?";
        internal static string _QuestionDeleteTitle => "Delete";
        internal static string _StepTaskAddEditAdvertSpec => "Advert spec details";
        internal static string _TitleCaptionAdvertSpec => "Advert specs";
        internal static string _ViewAdvertSpecDetailsName => "_ViewAdvertSpecDetails";
        internal static string _ViewAdvertSpecListName => "_ViewList";
        internal static string _WizardStepAdvertSpecEditName => "Wizard step advert spec edit name";
        internal static string _WizardStepAdvertSpecList => "Wizard step advert spec list";
    }

    /// <summary>
    /// Names of a resource file that is not in the source: the list name is the advert spec list's layout (014 ViewDefinitions); the commands,
    /// which the advert spec list compares, return their own names.
    /// </summary>
    internal static class ResourceForm
    {
        internal static string _ListFormNameAdvertSpec => Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminAdvertSpec;
        internal static string _CommandAddView => "_CommandAddView";
        internal static string _CommandEditView => "_CommandEditView";
        internal static string _CommandDeleteView => "_CommandDeleteView";
    }
}
