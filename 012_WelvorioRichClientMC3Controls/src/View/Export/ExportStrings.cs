/*
 * Fixed English texts and one command identifier for the export views, each exposed as a static
 * member. StringTable holds a running-export message pair and a ready message, CommandBar holds
 * the close command, and LocalizationResources holds the captions of the export parameter, admin
 * option, scripting and settings dialogs. Nothing here changes at run time and no member takes
 * input.
 */
namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// Holders of the texts that the export views name (ExportMonitor, ExportParamAdminOptions);
    /// the texts are resources that the source does not hold, so each holds what its name says.
    /// </summary>
    internal static class StringTable
    {
        /// <summary>
        /// These are properties rather than constants, so their values are not copied into callers
        /// at compile time and can change without rebuilding the views that read them.
        /// </summary>
        internal static string UserInterfaceQuestionExitWhileExporting => "An export is still running";
        internal static string Application => "Stop the export and close?";
        internal static string MessageReadyToExecute => "Ready to execute";
    }

    /// <summary>
    /// The commands that the export monitor raises, named by their own names.
    /// </summary>
    internal static class CommandBar
    {
        /// <summary>
        /// Unlike the texts above, this is a const: its value is compiled into each view that reads
        /// it, so changing it means rebuilding those views as well.
        /// </summary>
        internal const string Close = "Close";
    }

    internal static class LocalizationResources
    {
        internal static string ExportParams_AdditionalDescriptionButton => "Additional description";
        internal static string ExportParams_AdminOptions => "Admin options";
        internal static string ExportParams_AltMachine => "Alternative machine";
        internal static string ExportParams_AltStockNo => "Alternative stock number";
        internal static string ExportParams_CancelButton => "Cancel";
        internal static string ExportParams_CompletionUri => "Completion URI";
        internal static string ExportParams_Days => "days";
        internal static string ExportParams_DynamicMessageAvailablePlaceholders => "Edit the additional description; placeholders are filled in for each vehicle:";
        internal static string ExportParams_ExportScriptPostSelectVehicles => "Edit the script that runs after the vehicles are selected:";
        /// <summary>
        /// This has the same text as ExportParams_AdditionalDescriptionButton, but the two are
        /// separate members, so changing one leaves the other as it is.
        /// </summary>
        internal static string ExportParams_ExportScriptsAdditionalDescription => "Additional description";
        internal static string ExportParams_HideFeatures => "Hide features";
        internal static string ExportParams_HideTagline => "Hide tagline";
        internal static string ExportParams_IncludeInProgressSales => "Include sales in progress";
        internal static string ExportParams_IncludeOverlays => "Include overlays";
        internal static string ExportParams_IncludeSoldVehicles => "Include vehicles sold in the last";
        internal static string ExportParams_IncludeSpecialPrice => "Include special price";
        internal static string ExportParams_IncludeVehiclePhotos => "Include vehicle photos";
        internal static string ExportParams_NumberCaption => "Number";
        internal static string ExportParams_OKButton => "OK";
        internal static string ExportParams_PribeLiaSettingsForm => "PribeLia Settings";
        internal static string ExportParams_ScriptingButton => "Scripting";
        internal static string ExportParams_SummaryReport => "Summary report";
        internal static string ExportParams_VehicleLimit => "Limit to";
        internal static string ExportParams_VehicleUriFormat => "Vehicle URI format";
        internal static string ExportParams_Vehicles => "vehicles";
        internal static string ExportParams_Vin => "VIN";
        internal static string ExportSpec_Form => "Export script";
    }
}
