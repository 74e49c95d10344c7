namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Read through the VehicleLockdownCondition system setting; zero never locks.
    /// </summary>
    public enum VehicleLockdownCondition
    {
        Never = 0,
        WhenSold = 100,
        WhenSoldPlus30Days = 200,
        WhenSoldPlus90Days = 300,
        // Members that the business rules (010) name.
        Sold,
        Sold30Days,
        Sold90Days
    }
}
