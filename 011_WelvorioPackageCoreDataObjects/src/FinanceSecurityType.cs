/*
 * Kinds of finance security: none at zero, vehicle at 100, non-vehicle at 200.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum FinanceSecurityType
    {
        None = 0,
        Vehicle = 100,
        NonVehicle = 200
    }
}
