namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Purchase kinds that VehicleOwnershipComparer counts as owned stock.
    /// </summary>
    public enum BellatorVehiclePurchaseType
    {
        Own = 1,
        Purchase = 2
    }
}
