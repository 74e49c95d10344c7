using System;

namespace Welvorio.Utilities.Common.Csv {
  /// <summary>
  /// Specifies value trimming options
  /// </summary>
  [Flags]
  public enum ValueTrimmingOptions {
    /// <summary>
    /// No trimming
    /// </summary>
    None      = 0x0000000,
    /// <summary>
    /// Whitespace for unquoted fields is trimmed
    /// </summary>
    UnquotedOnly,
    /// <summary>
    /// Whitespace for quoted fields is trimmed
    /// </summary>
    QuotedOnly    = 0x0000002,
    /// <summary>
    /// All fields are trimmed
    /// </summary>
    All       = UnquotedOnly|QuotedOnly
  }
}
