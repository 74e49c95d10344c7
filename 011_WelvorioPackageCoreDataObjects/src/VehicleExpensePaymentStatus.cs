/*
 * Payment status filters. All is 0, so an unset filter is All.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleExpensePaymentStatus
    {
        All = 0,
        Paid = 100,
        Unpaid = 200,
    }
}
