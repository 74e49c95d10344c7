/*
 * Expense duplicate checks. NoDuplicateDetection is 1000000, and no member is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleExpenseDuplicateDetectionMethod
    {
        MatchSupplierAndAmount = 1000,
        MatchSupplier = 2000,
        NoDuplicateDetection = 1000000,
    }
}
