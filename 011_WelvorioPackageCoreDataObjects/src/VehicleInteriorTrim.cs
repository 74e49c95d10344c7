/*
 * Trim materials 10 to 30, plus Other. No member is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleInteriorTrim
    {
        Leather = 10,
        Fabric = 20,
        Wood = 30,
        Other = 1000000,
    }
}
