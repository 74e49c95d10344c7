namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Commands and texts of the vehicle check form. Its texts come from a resource file that is not
    /// in the source, so they are empty; the report it downloads is an HTML page.
    /// </summary>
    internal static class AppCommands
    {
        internal const string Browse = "VehicleCheckBrowse";
        internal const string Edit = "VehicleCheckEdit";
        internal const string Spaces3 = "   ";
        internal const string ReportMimeType = "text/html";
        internal static string CarCheckTrainingNeeded => string.Empty;
        internal static string CheckVehicleYesOrNo => string.Empty;
        internal static string ConfirmPurchaseCheckYesOrNo => string.Empty;
        internal static string NoExistingCheckOnVehicle => string.Empty;
        internal static string RegularCheckComment => string.Empty;
        internal static string SelectedRegistrationRemoved => string.Empty;
    }
}
