/*
 * Construction materials numbered by hundreds from 10000, plus Other at 1000000. No member is 0.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleConstructionType
    {
        Fibreglass = 10000,
        Aluminium = 10100,
        Wooden = 10200,
        Inflatable = 10300,
        Steel = 10400,
        Other = 1000000,
    }
}
