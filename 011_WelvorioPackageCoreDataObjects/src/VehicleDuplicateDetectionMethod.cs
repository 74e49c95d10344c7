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
        // Members that the business rules (010) name.
        None,
        OnInsert,
        OnInsertAndUpdate
    }
}
