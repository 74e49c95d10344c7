/*
 * Codes run from None 0 through NotEligible 4, in declaration order.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum CleanVehicleType
    {
        None = 0,
        NoFeeOrRebate,
        Fee,
        Rebate,
        NotEligible
    }
}
