namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// Holders of the texts that the export views name (ExportMonitor, ExportParamAdminOptions);
    /// the texts are hidden resources that the source does not hold, so each is empty.
    /// </summary>
    internal static class StringTable
    {
        internal static string UserInterfaceQuestionExitWhileExporting => string.Empty;
        internal static string Application => string.Empty;
        internal static string MessageReadyToExecute => string.Empty;
    }

    /// <summary>
    /// The commands that the export monitor raises, named by their own names.
    /// </summary>
    internal static class CommandBar
    {
        internal const string Close = "Close";
    }

    internal static class LocalizationResources
    {
        internal static string ExportParams_AdditionalDescriptionButton => string.Empty;
        internal static string ExportParams_AdminOptions => string.Empty;
        internal static string ExportParams_AltMachine => string.Empty;
        internal static string ExportParams_AltStockNo => string.Empty;
        internal static string ExportParams_CancelButton => "Cancel";
        internal static string ExportParams_CompletionUri => string.Empty;
        internal static string ExportParams_Days => string.Empty;
        internal static string ExportParams_DynamicMessageAvailablePlaceholders => string.Empty;
        internal static string ExportParams_ExportScriptPostSelectVehicles => string.Empty;
        internal static string ExportParams_ExportScriptsAdditionalDescription => string.Empty;
        internal static string ExportParams_HideFeatures => string.Empty;
        internal static string ExportParams_HideTagline => string.Empty;
        internal static string ExportParams_IncludeInProgressSales => string.Empty;
        internal static string ExportParams_IncludeOverlays => string.Empty;
        internal static string ExportParams_IncludeSoldVehicles => string.Empty;
        internal static string ExportParams_IncludeSpecialPrice => string.Empty;
        internal static string ExportParams_IncludeVehiclePhotos => string.Empty;
        internal static string ExportParams_NumberCaption => string.Empty;
        internal static string ExportParams_OKButton => "OK";
        internal static string ExportParams_PribeLiaSettingsForm => "PribeLia Settings";
        internal static string ExportParams_ScriptingButton => string.Empty;
        internal static string ExportParams_SummaryReport => string.Empty;
        internal static string ExportParams_VehicleLimit => string.Empty;
        internal static string ExportParams_VehicleUriFormat => string.Empty;
        internal static string ExportParams_Vehicles => string.Empty;
        internal static string ExportParams_Vin => string.Empty;
        internal static string ExportSpec_Form => string.Empty;
    }
}
