namespace Welvorio.Utilities.Common.Csv
{
  /// <summary>
  /// Specifies an action to take upon encountering a data error when parsing
  /// </summary>
  public enum ParseErrorAction
  {
    /// <summary>
    /// Raises an <see cref="CsvStreamReader.ParseError"/> event providing details about the error and how to handle it.
    /// </summary>
    RaiseEvent,
    /// <summary>
    /// Ignore the remaining fields in the current line and advance to the next
    /// line. Subsequent calls to <see cref="M:CsvStreamReader.ReadNext()"/> will return false for <see cref="P:CsvStreamReader.EndOfLine"/>
    /// and empty data.
    /// </summary>
    AdvanceToNextLine,
    /// <summary>
    /// Always throws a <see cref="ParseException"/>.
    /// </summary>
    ThrowException
  }
}
