namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's commands, whose resource file is not in the source. As in the
	/// program's other message holders, each holds what its name says.
	/// </summary>
	internal static class Messages
	{
		internal static string ValidationVehicleStockNewClassCppRequired => "Validation vehicle stock new class cpp required";
		internal static string VehicleRevertConfirm => "Vehicle revert confirm";
		internal static string ValidationDeactivateSold => "Validation deactivate sold";
		internal static string ValidationSelectedItem => "Validation selected item";
		internal static string ValidationReportMissing => "Validation report missing";
		internal static string ValidationVehicleSelect => "Validation vehicle select";
		internal static string SecurityCannotPrintSameDealer => "Security cannot print same dealer";
		internal static string ValidationFuelSaverNotPrinted => "Validation fuel saver not printed";
	}
}
