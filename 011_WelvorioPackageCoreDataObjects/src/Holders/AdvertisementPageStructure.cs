namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Holder of the hidden strings that DOLookupInternal.cs name; none is decoded
    /// here, each is empty.
    /// </summary>
    internal static class AdvertisementPageStructure
    {
        internal static string VehicleLocation => string.Empty;
        internal static string VehicleSize => string.Empty;
        internal static string XmlXPath_Page => string.Empty;
        internal static string XmlXPath_PageVehicle => string.Empty;
        internal static string XmlXPath_PageVehicleN => string.Empty;
        internal static string XmlXPath_Vehicle => string.Empty;
    }
}
