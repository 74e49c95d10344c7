namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The vehicle lookup collections whose items are kept per model year. Every member has the same
    /// value as its collection in LookupExternalCollection, so casts between the two enums keep the
    /// meaning.
    /// </summary>
    public enum LookupExternalCollectionYearsGeneric
    {
        VehicleTransmission = LookupExternalCollection.VehicleTransmission,
        VehicleEngine = LookupExternalCollection.VehicleEngineType,
        VehicleFuel = LookupExternalCollection.VehicleFuelType,
        VehicleDrive = LookupExternalCollection.VehicleDriveSystem
    }
}
