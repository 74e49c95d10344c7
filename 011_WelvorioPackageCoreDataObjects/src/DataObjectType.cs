namespace Welvorio.Package.Core.DataObjects
{
    public enum DataObjectType
    {
        None = 0,
        Unknown = None,
        VehicleBase,
        VehicleExpense,
        // A purchase order's vehicle expense, which the rules write with the order as its source (PurchaseOrder).
        VehicleExpPurchaseOrder = PurchaseOrder,
        OwnerVehicleExp = VehicleExpense + 2,
        OwnerNewPurchaseInvoice,
        OwnerTradePurchaseInvoice,
        DealSaleVehicle,
        SaleFinance,
        SaleProduct,
        PurchaseOrder,
        AccountingPurchaseOrder,
        PurchaseForm,
        PurchaseInvoiceItem,
        AccPurchaseInvoiceItem,
        AccSaleInvoice,
        AccSaleInvoiceItem,
        AccCustomItem,
        JournalMovement
    }
}
