namespace Welvorio.Package.Core.DataObjects;

public enum PurchaseOrderSortBy
{
    /// <summary>
    /// Zero makes OrderNo the sort used when none is given.
    /// </summary>
    OrderNo = 0,
    OrderDate = 100,
    ActionDate = 200,
    // Members that the business rules (010) name.
    None
}
