namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleInformation
{
    /// <summary>
    /// Holder of the strings that the vehicle information extensions look up by name through
    /// CurrentBRGeneral.GetString: the MotorWeb messages under their working texts; the web
    /// addresses and the certificate issuer name, and any other name, are empty.
    /// </summary>
    internal static class CurrentBRGeneral
    {
        internal static string GetString(string name) => name switch
        {
            "msgVehInfServUnavailVehRegVIN" => "Enter the vehicle's registration number or VIN.",
            "msgMotorWebGovtCertMissing" => "The MotorWeb government certificate is not installed on this computer.",
            "msgMotorWebVehicleDetUnavailable" => "MotorWeb has no details for this vehicle.",
            "VehInfMotorWeb_ManufacturerNotLocated" => "Unable to locate Manufacturer",
            "VehInfMotorWeb_ModelNotLocated" => "Unable to locate Model",
            "VehInfMotorWeb_BodyTypeNotLocated" => "Unable to locate Body Style",
            "VehInfMotorWeb_FuelTypeNotLocated" => "Unable to locate Fuel Type",
            "VehInfMotorWeb_TransmissionTypeNotLocated" => "Unable to locate Transmission Type",
            "VehInfMotorWeb_OriginalOwnerVendorNotLocated" => "Unable to locate Supplier",
            _ => string.Empty,
        };
    }
}
