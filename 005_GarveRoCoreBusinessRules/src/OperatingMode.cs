namespace GarveRo.Core.BusinessRules
{
  /// <summary>
  /// Indicator of a custom operating mode, such as migration or web import.
  /// </summary>
  public enum OperatingMode
  {
    /// <summary>
    /// Normal mode- reads and writes to the appropriate tables (tables/views).
    /// </summary>
    Normal,
    /// <summary>
    /// Migration mode- no data will be saved to the database, it will serialize to a file.
    /// </summary>
    MigrationMode,
    /// <summary>
    /// Web import mode - writes to the appropriate table/view/web_import tables.
    /// </summary>
    WebImport,
    /// <summary>
    /// Service mode - run unattended by a background service (no user interface).
    /// </summary>
    Service,
    /// <summary>
    /// Anonymous mode - called by an external system without a signed-in user.
    /// </summary>
    Anonymous,
    /// <summary>
    /// Synchronization mode - data is being synchronised from another site.
    /// </summary>
    Synchronization
  }
}
