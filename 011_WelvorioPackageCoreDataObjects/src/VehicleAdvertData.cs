namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Powers of two used as load options; values can be combined.
    /// </summary>
    public enum VehicleAdvertData
    {
        None = 0,
        Vehicles = 1,
        VehicleAdvertSpend = 2,
        VehicleSales = 4,
        // Members that the business rules (010) name.
        CurrentSaleTuple,
        CurrentStats,
        Spend,
        Vehicle

    }

}
