namespace Welvorio.Package.Core.BusinessRules
{
    // Holders of the named strings that BREnvironment names: texts in plain words, the counter
    // procedure's name; a cache key returns its own name, so that two keys never fall on the same cache entry.

    internal static class Caching
    {
        internal static string CacheExpiry => nameof(CacheExpiry);
        internal static string ConfigSettingsContainer => nameof(ConfigSettingsContainer);
        internal static string Currency => nameof(Currency);
        internal static string ExportSpec => nameof(ExportSpec);
        internal static string LookupInternal => nameof(LookupInternal);
        internal static string RebuildingCachedItem => "Reloading {0} ({1} of {2})...";
        internal static string ReportSpec => nameof(ReportSpec);
        internal static string VehicleClass => nameof(VehicleClass);
        internal static string VehicleTemplate => nameof(VehicleTemplate);
    }

    internal static class ApiUtils
    {
        internal static string AUD => nameof(AUD);
        internal static string ConfigGeneral => nameof(ConfigGeneral);
        internal static string ConfigVersion => nameof(ConfigVersion);
    }

    internal static class BRConfigVersion
    {
        internal static string KeyConfigVersion => nameof(KeyConfigVersion);
    }

    internal static class BRConfigImage
    {
        internal static string KeyConfigImage => nameof(KeyConfigImage);
    }

    internal static class BRConfigCounter
    {
        internal static string CounterSetupError => "The counter {0} is not set up.";
        internal static string MaximumValueReachedError => "The counter has reached its maximum value.";
        internal static string ProcedureGetCounterNext => "spGetCounterNext";
    }

    internal static class BRCountry
    {
        internal static string KeyCountry => nameof(KeyCountry);
    }

    internal static class BRCurrency
    {
        internal static string KeyCurrency => nameof(KeyCurrency);
    }

    internal static class BRTaxStatus
    {
        internal static string KeyTaxStatus => nameof(KeyTaxStatus);
    }

    /// <summary>
    /// Names of the environment cache entries that BREnvironment keys its lookups and user variables under.
    /// </summary>
    internal enum EnvironmentCacheName
    {
        Lookups,
        UserVariables
    }
}
