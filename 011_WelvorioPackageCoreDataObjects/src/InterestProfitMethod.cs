/*
 * Interest profit method: interest rate at zero or a fixed amount at one.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum InterestProfitMethod
    {
        InterestRate = 0,
        FixedAmount = 1
    }
}
