/*
 * Expense price filters: All is 0, Estimate is 100 and Exact is 200.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleExpensePriceMode
    {
        All = 0,
        Estimate = 100,
        Exact = 200
    }
}
