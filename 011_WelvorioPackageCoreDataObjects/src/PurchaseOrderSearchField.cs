namespace Welvorio.Package.Core.DataObjects;

public enum PurchaseOrderSearchField
{
    /// <summary>
    /// AllFields is 0, so an unset search field searches everything.
    /// </summary>
    AllFields = 0,
    OrderNoList = 100_000
}
