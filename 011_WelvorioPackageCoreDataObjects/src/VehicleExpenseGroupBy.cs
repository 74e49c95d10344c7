/*
 * Expense grouping keys: None is 0, and SaleMonth sits apart from the others at 1200.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleExpenseGroupBy
    {
        None = 0,
        Vehicle = 100,
        Supplier = 200,
        ExpenseCategory = 300,
        SaleMonth = 1200,
    }
}
