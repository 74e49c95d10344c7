namespace Welvorio.Package.Core.DataObjects;

public enum SalePaymentData
{
    /// <summary>
    /// SaleBasics is 1, leaving room for more flag-style parts.
    /// </summary>
    None = 0
    ,SaleBasics = 1,
    // Members that the business rules (010) name.
    Sale
}
