namespace Welvorio.Package.Core.DataObjects;

public enum PurchaseOrderSearchField
{
    /// <summary>
    /// AllFields is 0, so an unset search field searches everything.
    /// </summary>
    AllFields = 0,
    OrderNoList = 100_000,
    // Members that the business rules (010) name.
    All
}
