namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Extension key of the vehicle-expense export that treats auction tax statuses separately. The
    /// value is kept apart from every ExtenSpecKey, so no registered spec carries it.
    /// </summary>
    public enum DOVehicleExpExtenKeys
    {
        CodeAuction = -1
    }
}
