namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Extension key of the sale-vehicle export that treats auction tax statuses separately. The
    /// value is kept apart from every ExtenSpecKey, so no registered spec carries it.
    /// </summary>
    public enum DOSaleVehicleExtenKeys
    {
        CodeAuction = -2
    }
}
