using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>Commands that the goods vehicle exterior view raises to its host and receives back in Bind; the add-new ones take the vehicle form's names (UIMenuItems).</summary>
    internal static class SysCommand
    {
        internal const string VehicleColorNew = UIMenuItems.ExteriorColourNew;
        internal const string VehicleColor2New = UIMenuItems.ExteriorColour2New;
        internal const string VehicleSunroofNew = UIMenuItems.SunroofNew;
        internal const string VehicleWheelNew = UIMenuItems.WheelCompositionNew;
        internal const string VehicleTyreConditionNew = UIMenuItems.TyreConditionNew;
        internal const string VehicleCopyExterior = "VehicleCopyExterior";
    }
}
