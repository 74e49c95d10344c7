namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Row code of a DOConfigCounter.
    /// </summary>
    public enum CounterType
    {
        Vehicle = 1,
        VehicleStockNumber = Vehicle,
        Sale = 2,
        SaleNumber = Sale,
        Opportunity = 3,
        Activity = 4,
        SaleInvoice = 5,
        PurchaseOrder = 6
    }
}
