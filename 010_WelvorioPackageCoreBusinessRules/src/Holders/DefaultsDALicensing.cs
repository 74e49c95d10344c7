namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Holder of the hidden strings that the licensing rules name as DefaultsDALicensing; none is
    /// decoded here. The date format is empty; the cache key returns its own member name.
    /// </summary>
    internal static class DefaultsDALicensing
    {
        internal static string k_cacheKeyLicense => nameof(k_cacheKeyLicense);
        internal static string k_licenseExpirationDateFormat => string.Empty;
    }
}
