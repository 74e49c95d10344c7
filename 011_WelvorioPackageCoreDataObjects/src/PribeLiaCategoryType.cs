/*
 * Listing categories: Unknown is -1, and the named categories step by 10 from 10.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PribeLiaCategoryType
    {
        Unknown = -1,
        Car = 10,
        NonCar = 20,
        FarmingMachinery = 30,
    }
}
