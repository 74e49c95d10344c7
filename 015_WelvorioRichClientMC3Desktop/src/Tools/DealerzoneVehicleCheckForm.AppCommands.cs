namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>
    /// Commands and texts of the vehicle check form. Its texts come from a resource file that is not
    /// in the source, so they hold what their callers show; the report it downloads (RDF) is a document already
    /// run, which the report window loads.
    /// </summary>
    internal static class AppCommands
    {
        internal const string Browse = "VehicleCheckBrowse";
        internal const string Edit = "VehicleCheckEdit";
        internal const string Spaces3 = "   ";
        internal const string ReportMimeType = Welvorio.RichClient.MC3Controls.View.Report.ReportProtocol.Constants.ReportTemporaryField1PreViewedUsrCntl;
        internal static string CarCheckTrainingNeeded => "Car check training needed";
        internal static string CheckVehicleYesOrNo => "Vehicle check";
        internal static string ConfirmPurchaseCheckYesOrNo => "Buy the vehicle check {0} ({1})?";
        internal static string NoExistingCheckOnVehicle => "This vehicle has no check yet.";
        internal static string RegularCheckComment => "Regular check: ";
        internal static string SelectedRegistrationRemoved => " (registration removed)";
    }
}
