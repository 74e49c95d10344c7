namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Powers of two used as load options.
    /// </summary>
    public enum VehicleExpenseData
    {
        None = 0,
        Vehicles = 1,
        SaleBasics = 2,
        Payments = 4,
        // Members that the business rules (010) name.
        Expired,
        Payment,
        Vehicle
    }
}
