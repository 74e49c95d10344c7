namespace Welvorio.Package.Core.BusinessRules
{
    // Holders of the hidden strings that BREnvironment names; none is decoded here. Texts are empty;
    // a cache key returns its own member name, so that two keys never fall on the same cache entry.

    internal static class Caching
    {
        internal static string CacheExpiry => nameof(CacheExpiry);
        internal static string ConfigSettingsContainer => nameof(ConfigSettingsContainer);
        internal static string Currency => string.Empty;
        internal static string ExportSpec => string.Empty;
        internal static string LookupInternal => string.Empty;
        internal static string RebuildingCachedItem => string.Empty;
        internal static string ReportSpec => string.Empty;
        internal static string VehicleClass => string.Empty;
        internal static string VehicleTemplate => string.Empty;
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
