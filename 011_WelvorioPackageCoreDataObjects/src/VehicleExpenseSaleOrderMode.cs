namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no sale order party is chosen.
    /// </summary>
    public enum VehicleExpenseSaleOrderMode
    {
        None = 0,
        VehicleSupplier = 1010,
        SpecificParty = 2010,
        // Members that the business rules (010) name.
        Amount
    }
}
