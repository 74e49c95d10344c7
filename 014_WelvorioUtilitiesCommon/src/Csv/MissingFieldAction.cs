namespace Welvorio.Utilities.Common.Csv
{
  /// <summary>
  /// Specifies actions to take when fields are missing.
  /// </summary>
  public enum MissingFieldAction
  {
    /// <summary>
    /// Raises a <see cref="ParseException"/> for missing fields.
    /// </summary>
    ParseError,

    /// <summary>
    /// Returns an empty value for missing fields.
    /// </summary>
    ReplaceByEmpty,

    /// <summary>
    /// Returns <c>null</c> for missing fields.
    /// </summary>
    ReplaceByNull
  }
}
