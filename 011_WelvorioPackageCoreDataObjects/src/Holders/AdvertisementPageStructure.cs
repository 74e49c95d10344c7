namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the named strings that DOLookupInternal.cs name, each under its working value.
    /// </summary>
    internal static class AdvertisementPageStructure
    {
        internal static string VehicleLocation => "Location";
        internal static string VehicleSize => "Size";
        internal static string XmlXPath_Page => "Page";
        internal static string XmlXPath_PageVehicle => "Page[{0}]/Vehicle";
        internal static string XmlXPath_PageVehicleN => "Page[{0}]/Vehicle[{1}]";
        internal static string XmlXPath_Vehicle => "Page/Vehicle";
    }
}
