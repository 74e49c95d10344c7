/*
 * Event markers as bits: Partial 1, Estimated 2, both together 3.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum AdvertisingEventFlags
    {
        None = 0,
        Partial = 1,
        Estimated = 2
    }
}
