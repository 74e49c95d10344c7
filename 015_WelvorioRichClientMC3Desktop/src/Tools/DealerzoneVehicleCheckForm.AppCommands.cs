namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Commands and texts of the vehicle check form. Its texts come from a resource file that is not
    /// in the source, so they hold what their names say; the report it downloads is an HTML page.
    /// </summary>
    internal static class AppCommands
    {
        internal const string Browse = "VehicleCheckBrowse";
        internal const string Edit = "VehicleCheckEdit";
        internal const string Spaces3 = "   ";
        internal const string ReportMimeType = "text/html";
        internal static string CarCheckTrainingNeeded => "Car check training needed";
        internal static string CheckVehicleYesOrNo => "Check vehicle yes or no";
        internal static string ConfirmPurchaseCheckYesOrNo => "Confirm purchase check yes or no {0} {1}";
        internal static string NoExistingCheckOnVehicle => "No existing check on vehicle";
        internal static string RegularCheckComment => "Regular check comment";
        internal static string SelectedRegistrationRemoved => "Selected registration removed";
    }
}
