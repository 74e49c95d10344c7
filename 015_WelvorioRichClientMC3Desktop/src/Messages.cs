namespace Welvorio.RichClient.MC3Desktop
{
	/// <summary>
	/// Message texts of Home's commands, whose resource file is not in the source. As in the
	/// program's other message holders, each is empty.
	/// </summary>
	internal static class Messages
	{
		internal static string ValidationVehicleStockNewClassCppRequired => string.Empty;
		internal static string VehicleRevertConfirm => string.Empty;
		internal static string ValidationDeactivateSold => string.Empty;
		internal static string ValidationSelectedItem => string.Empty;
		internal static string ValidationReportMissing => string.Empty;
		internal static string ValidationVehicleSelect => string.Empty;
		internal static string SecurityCannotPrintSameDealer => string.Empty;
		internal static string ValidationFuelSaverNotPrinted => string.Empty;
	}
}
