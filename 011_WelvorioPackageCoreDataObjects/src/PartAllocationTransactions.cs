namespace Welvorio.Package.Core.DataObjects
{
    public enum PartAllocationTransactions
    {
        /// <summary>
        /// Zero is the default, so an unset setting means purchases are made from the supplier.
        /// </summary>
        PurchaseFromSupplier = 0,
        PurchaseFromLocation = 1010,
        NoTransactions = 2010,
        // Members that the business rules (010) name.
        Allocated,
        Disposal,
        ExpensesSplit,
        None,
        NotSet,
        Transfers,
        // Members that the administration views (012) name.
        DecrementStockAdjustment,
        IncrementStockAdjustment,
        NotAllocated
    }
}
