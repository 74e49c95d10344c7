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
        // Attributes that the export tab and its spec editor (012) read (i16d).
        PostedVehicle = 16400,
        Tag = 16401,
    }
}
