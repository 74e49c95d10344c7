/*
 * Aged stock choice: None (0) or ThreeMonths (1); members do not combine.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertAgedStockType
    {
        None = 0,
        ThreeMonths = 1
    }
}
