namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// Holders of the texts that the export views name (ExportMonitor, ExportParamAdminOptions);
    /// the texts are resources that the source does not hold, so each holds what its name says.
    /// </summary>
    internal static class StringTable
    {
        internal static string UserInterfaceQuestionExitWhileExporting => "User interface question exit while exporting";
        internal static string Application => "Application";
        internal static string MessageReadyToExecute => "Ready to execute";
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
        internal static string ExportParams_AdditionalDescriptionButton => "Export params additional description";
        internal static string ExportParams_AdminOptions => "Export params admin options";
        internal static string ExportParams_AltMachine => "Export params alt machine";
        internal static string ExportParams_AltStockNo => "Export params alt stock no";
        internal static string ExportParams_CancelButton => "Cancel";
        internal static string ExportParams_CompletionUri => "Export params completion uri";
        internal static string ExportParams_Days => "Export params days";
        internal static string ExportParams_DynamicMessageAvailablePlaceholders => "Export params dynamic message available placeholders";
        internal static string ExportParams_ExportScriptPostSelectVehicles => "Export params export script post select vehicles";
        internal static string ExportParams_ExportScriptsAdditionalDescription => "Export params export scripts additional description";
        internal static string ExportParams_HideFeatures => "Export params hide features";
        internal static string ExportParams_HideTagline => "Export params hide tagline";
        internal static string ExportParams_IncludeInProgressSales => "Export params include in progress sales";
        internal static string ExportParams_IncludeOverlays => "Export params include overlays";
        internal static string ExportParams_IncludeSoldVehicles => "Export params include sold vehicles";
        internal static string ExportParams_IncludeSpecialPrice => "Export params include special price";
        internal static string ExportParams_IncludeVehiclePhotos => "Export params include vehicle photos";
        internal static string ExportParams_NumberCaption => "Export params number";
        internal static string ExportParams_OKButton => "OK";
        internal static string ExportParams_PribeLiaSettingsForm => "PribeLia Settings";
        internal static string ExportParams_ScriptingButton => "Export params scripting";
        internal static string ExportParams_SummaryReport => "Export params summary report";
        internal static string ExportParams_VehicleLimit => "Export params vehicle limit";
        internal static string ExportParams_VehicleUriFormat => "Export params vehicle uri format";
        internal static string ExportParams_Vehicles => "Export params vehicles";
        internal static string ExportParams_Vin => "Export params vin";
        internal static string ExportSpec_Form => "Export spec form";
    }
}
