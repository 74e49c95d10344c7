/*
 * Picks the sale search field: all fields (0) or SaleId (100).
 */
namespace Welvorio.Package.Core.DataObjects;

public enum SaleSearchField
{
    AllFields = 0
    ,SaleId = 100
}
