namespace Welvorio.Package.Core.DataObjects;

public enum SaleType
{
    /// <summary>
    /// Retail is 0 and therefore the default sale type.
    /// </summary>
    Retail = 0,
    Wholesale = 1,
    // Members that the business rules (010) name.
    Trade,
    // Members that the sale views (012) name.
    Counter
}
