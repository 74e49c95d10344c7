/*
 * Listing selection types. Manual is 0, the default value, and the other types step by 10 from 10
 * up to Dealership at 100.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PribeLiaListingType
    {
        Manual = 0,

        OldestVehicles = 10,
        NewestVehicles = 20,
        HighestPrice = 30,
        LowestPrice = 40,
        HighestKilometers = 50,
        LowestKilometers = 60,
        
        HighestProfit = 70,

        LowestViews = 80,
        RecentlyDiscounted = 90,
        Dealership = 100
    }
}
