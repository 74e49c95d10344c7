namespace Welvorio.Package.Core.DataObjects
{
    public enum DataObjectType
    {
        None = 0,
        Unknown = None,
        VehicleBase,
        VehicleExpense,
        VehicleExpPurchaseOrder,
        OwnerVehicleExp,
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
