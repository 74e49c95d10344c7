namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Purchase items are debits to expense on a payable; sale items are credits to revenue on a receivable.
    /// </summary>
    public enum AccExportItemDirection
    {
        Expense = 1,
        Payable = Expense,
        Debit = Expense,
        Revenue = 2,
        Receivable = Revenue,
        Credit = Revenue
    }
}
