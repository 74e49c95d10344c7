namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// An Invoice is the receivable (sale) document and a Bill the payable (purchase) one; the other spellings name the same two.
    /// </summary>
    public enum AccExportItemType
    {
        Sale = 1,
        Purchase,
        Trade,
        TradeCredits,
        Invoice,
        SaleInvoice = Invoice,
        Receivable = Invoice,
        RecvInvoice = Invoice,
        Bill,
        PurchaseInvoice = Bill,
        Payable = Bill,
        PayoutInvoice = Bill
    }
}
