namespace Welvorio.Package.Core.DataObjects;

public enum PurchaseOrderInvoicedStatus
{
    /// <summary>
    /// Statuses are spaced by 1000 so a value can be inserted between them without renumbering.
    /// </summary>
    None = 0,
    Uninvoiced = 1010,
    Invoiced = 2010,
    // Members that the business rules (010) name.
    ToDo
}
