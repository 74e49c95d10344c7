namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Read through the VehicleDuplicateDetectionMethod system setting.
    /// </summary>
    public enum VehicleDuplicateDetectionMethod
    {
        Never = 0,
        WhenVehicleFirstAdded = 100,
        Always = 200,
        // The business rules' (010) names of the methods above.
        None = Never,
        OnInsert = WhenVehicleFirstAdded,
        OnInsertAndUpdate = Always
    }
}
