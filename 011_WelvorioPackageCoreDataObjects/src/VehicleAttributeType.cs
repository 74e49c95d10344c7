namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The 201 to 203 codes are separate image slots.
    /// </summary>
    public enum VehicleAttributeType
    {
        None = 0,
        ExportSetting = 100,

        Total360Image1 = 201,
        Total360Image2 = 202,
        Total360Image3 = 203,
        // Member that the Facebook listing agent (010) names: the vehicle's retail image order for an export spec.
        RetailImageOrder = 17300,
        // Member that the Dealerbase listing agent (010) names: the vehicle's make, model and body name mapping for an export spec.
        CarDetectionTransferType = 17301,
        // 012's ExportVehicleOverrideMappingForm names the same mapping attribute (its JSON).
        JSON = CarDetectionTransferType,
        // Attributes that the export tab and its spec editor (012) read.
        PostedVehicle = 16400,
        Tag = 16401,
    }
}
