namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Texts of the administration wizards' resource files, which are not in the source: each is
    /// empty.
    /// </summary>
    internal static class AdministrationResources
    {
        internal static string Z65054 => string.Empty;
        // The dealership wizard's texts (Administration/Dealership).
        internal static string WizardCaptionDealership => string.Empty;
        internal static string WizardStepDealershipEditTextAdd => string.Empty;
        internal static string WizardStepDealershipEditTextEdit => string.Empty;
        internal static string WizardStepDealershipEditTitle => string.Empty;
        internal static string DisplayMemberName => string.Empty;
        internal static string MessageConfirmDeleteDealership => string.Empty;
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

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>Texts of the advert spec wizard's resource file, which is not in the source: each is empty.</summary>
    internal static class ResourceDesktop
    {
        internal static string _AppWizardAdvertSpecName => string.Empty;
        internal static string _MessageAdvertSpecDelete => string.Empty;
        internal static string _QuestionDeleteTitle => string.Empty;
        internal static string _StepTaskAddEditAdvertSpec => string.Empty;
        internal static string _TitleCaptionAdvertSpec => string.Empty;
        internal static string _ViewAdvertSpecDetailsName => string.Empty;
        internal static string _ViewAdvertSpecListName => string.Empty;
        internal static string _WizardStepAdvertSpecEditName => string.Empty;
        internal static string _WizardStepAdvertSpecList => string.Empty;
    }

    /// <summary>
    /// Names of a resource file that is not in the source: the list name is empty; the commands,
    /// which the advert spec list compares, return their own names.
    /// </summary>
    internal static class ResourceForm
    {
        internal static string _ListFormNameAdvertSpec => string.Empty;
        internal static string _CommandAddView => "_CommandAddView";
        internal static string _CommandEditView => "_CommandEditView";
        internal static string _CommandDeleteView => "_CommandDeleteView";
    }
}
