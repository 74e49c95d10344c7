namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's commands, whose resource file is not in the source. As in the
	/// program's other message holders, each text holds what its callers show.
	/// </summary>
	internal static class Messages
	{
		internal static string ValidationVehicleStockNewClassCppRequired => "Choose the class of the new vehicle.";
		internal static string VehicleRevertConfirm => "Revert this vehicle to its previous status?";
		internal static string ValidationDeactivateSold => "A sold vehicle cannot be deactivated.";
		internal static string ValidationSelectedItem => "Select a sale first.";
		internal static string ValidationReportMissing => "The report was not found.";
		internal static string ValidationVehicleSelect => "Select a vehicle first.";
		internal static string SecurityCannotPrintSameDealer => "You can only print this report for vehicles of your own dealerships.";
		internal static string ValidationFuelSaverNotPrinted => "Enter the vehicle's fuel saver date before printing this report.";
	}
}
