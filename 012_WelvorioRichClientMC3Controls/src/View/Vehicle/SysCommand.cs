using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the goods vehicle exterior view raises to its host and receives back in Bind; the add-new ones hold the ViewCommands values the vehicle form compares.</summary>
    internal static class SysCommand
    {
        internal const string VehicleColorNew = ViewCommands.VehicleExtColor1AddNew;
        internal const string VehicleColor2New = ViewCommands.VehicleExtColor2AddNew;
        internal const string VehicleSunroofNew = ViewCommands.VehicleSunroofAddNew;
        internal const string VehicleWheelNew = ViewCommands.VehicleWheelCompAddNew;
        internal const string VehicleTyreConditionNew = ViewCommands.VehicleTyreConditionAddNew;
        internal const string VehicleCopyExterior = "VehicleCopyExterior";
    }
}
