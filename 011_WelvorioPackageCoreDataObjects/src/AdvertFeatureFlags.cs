/*
 * Featured (1) and SuperFeatured (2) may combine, storing 3.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum AdvertFeatureFlags
    {
        None = 0,
        Featured = 1,
        SuperFeatured = 2
    }
}
