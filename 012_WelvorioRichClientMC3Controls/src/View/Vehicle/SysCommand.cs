namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the goods vehicle exterior view raises to its host and receives back in Bind.</summary>
    internal static class SysCommand
    {
        internal const string VehicleColorNew = "VehicleColorNew";
        internal const string VehicleColor2New = "VehicleColor2New";
        internal const string VehicleSunroofNew = "VehicleSunroofNew";
        internal const string VehicleWheelNew = "VehicleWheelNew";
        internal const string VehicleTyreConditionNew = "VehicleTyreConditionNew";
        internal const string VehicleCopyExterior = "VehicleCopyExterior";
    }
}
