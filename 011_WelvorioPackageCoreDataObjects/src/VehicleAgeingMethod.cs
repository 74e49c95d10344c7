/*
 * Ageing methods LandedDate (10) and PurchaseDate (20). No member is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleAgeingMethod
    {
        LandedDate = 10,
        PurchaseDate = 20,
    }
}
