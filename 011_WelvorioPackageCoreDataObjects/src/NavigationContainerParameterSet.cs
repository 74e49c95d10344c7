/*
 * Serializable navigation parameter-set kinds numbered one by one from None at zero, with singular
 * and plural id members side by side.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    public enum NavigationContainerParameterSet
    {
        None = 0,
        ProductionJob = 1,
        StockItem = 2,
        Stocktake = 3,
        PurchaseCreditNote = 4,
        StockItemGroupId = 5,
        StockItemGroupIds = 6,
        StockItemLocationId = 7,
        StockItemLocationIds = 8
    }
}
