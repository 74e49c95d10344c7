namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOReportSpec.cs, DOVehicleResult.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class Text
    {
        internal static string BYTES => string.Empty;
        internal static string ICON_TRADER_APPLIES_NO => string.Empty;
        internal static string ICON_TRADER_APPLIES_YES_COMPLETED => string.Empty;
        internal static string ICON_TRADER_APPLIES_YES_UNCOMPLETED => string.Empty;
        internal static string ICON_VEHICLE_EXPORT_TEXT_NO => string.Empty;
        internal static string ICON_VEHICLE_EXPORT_TEXT_YES => string.Empty;
        internal static string ICON_VEHICLE_IS_EXPORT => string.Empty;
        internal static string ICON_VEHICLE_IS_EXPORT_NO_INCLUDE => string.Empty;
        internal static string ICON_VEHICLE_IS_EXPORT_NO_INCLUDE_SUPER_FEATURE => string.Empty;
        internal static string ICON_VEHICLE_IS_EXPORT_SUPER_FEATURE => string.Empty;
        internal static string ICON_VEHICLE_IS_FEATURED_NEEDACAR => string.Empty;
        internal static string ICON_VEHICLE_IS_NO_EXPORT => string.Empty;
        internal static string ICON_VEHICLE_IS_NO_FEATURED_NEEDACAR => string.Empty;
        internal static string ICON_VEHICLE_PHOTO => string.Empty;
        internal static string ICON_VEHICLE_PHOTO_NONE => string.Empty;
        internal static string ICON_VEHICLE_PHOTO_OVERLAY => string.Empty;
        internal static string KBYTES => string.Empty;
        internal static string MBYTES => string.Empty;
        internal static string NA => string.Empty;
        internal static string NONE => string.Empty;
        internal static string YES => string.Empty;
    }
}
