/*
 * Picks exclusion (10), or inclusion at sell price (20) or at profit (30).
 */
namespace Welvorio.Package.Core.DataObjects;

public enum SaleMoneyOutValue
{
    Exclude = 10
    ,IncludeSellPrice = 20
    ,IncludeProfit = 30
}
