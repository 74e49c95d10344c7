/*
 * Expense categories: All is 0, and purchase expenses sit at 200.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleExpenseTypeCategory
    {
        All = 0,
        StandardExpenses = 100,
        AfterSaleExpenses = 110,
        PurchaseExpenses = 200,
    }
}
