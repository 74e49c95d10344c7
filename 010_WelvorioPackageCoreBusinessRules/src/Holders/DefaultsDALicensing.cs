namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the named strings that the licensing rules name as DefaultsDALicensing. The expiry date is read in the format yyyy-MM-dd; the cache key returns its own member name.
    /// </summary>
    internal static class DefaultsDALicensing
    {
        internal static string k_cacheKeyLicense => nameof(k_cacheKeyLicense);
        internal static string k_licenseExpirationDateFormat => "yyyy-MM-dd";
    }
}
