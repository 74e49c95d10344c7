namespace GarveRo.Core.BusinessRules
{
  /// <summary>
  /// Enumeration of cache mode types:
  /// Normal - cache expiry and validation points handled per object dataRead.
  /// NeverExpires - cacheExpiryPoint not applied ever, and validation check skipped.
  /// </summary>
  public enum CacheMode
  {
    /// <summary>
    /// Normal mode, cache expiry and validation points handled per object dataRead.
    /// </summary>
    Normal,

    /// <summary>
    /// NeverExpires mode, cacheExpiryPoint not applied ever, and validation check skipped.
    /// </summary>
    NeverExpires,

    /// <summary>
    /// Disabled mode, the cache is neither read nor filled; every read goes to the data source.
    /// </summary>
    Disabled,

    /// <summary>
    /// CacheOnly mode, reads are answered from the cache and are not re-validated.
    /// </summary>
    CacheOnly,

    /// <summary>
    /// DebugCacheHit mode, cache hits are traced.
    /// </summary>
    DebugCacheHit
  }
}
