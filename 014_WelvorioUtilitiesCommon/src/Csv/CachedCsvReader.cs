using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Welvorio.Utilities.Common.Csv
{
  /// <summary>
  /// Reads comma-separated records one at a time. A field may be enclosed in double quotes, and
  /// then may hold commas, line breaks and doubled quotes (""). With hasHeaders the first record
  /// is taken as the headers and is not returned as a record.
  /// </summary>
  public class CachedCsvReader
  {
    private readonly TextReader reader;
    private readonly bool hasHeaders;
    private bool headersRead;
    private List<string> fields = new List<string>();
    private string[] headers = new string[0];

    public CachedCsvReader(TextReader reader, bool hasHeaders)
    {
      this.reader = reader;
      this.hasHeaders = hasHeaders;
    }

    /// <summary>
    /// The field at the index of the current record.
    /// </summary>
    public string this[int field]
    {
      get { return fields[field]; }
    }

    /// <summary>
    /// Moves to the next record; false when there are no more.
    /// </summary>
    public bool ReadNextRecord()
    {
      GetFieldHeaders();
      return ReadRecord();
    }

    /// <summary>
    /// The number of fields: the headers' count once read (reading them if not yet), else the
    /// current record's.
    /// </summary>
    public int FieldCount
    {
      get { return GetFieldHeaders().Length > 0 ? headers.Length : fields.Count; }
    }

    /// <summary>
    /// The header names, read from the first record on first use; empty without hasHeaders.
    /// </summary>
    public string[] GetFieldHeaders()
    {
      if (hasHeaders && !headersRead)
      {
        headersRead = true;
        if (ReadRecord())
          headers = fields.ToArray();
      }
      return headers;
    }

    private bool ReadRecord()
    {
      if (reader.Peek() < 0)
        return false;

      fields = new List<string>();
      var field = new StringBuilder();
      bool quoted = false;
      int c;
      while ((c = reader.Read()) >= 0)
      {
        char ch = (char)c;
        if (quoted)
        {
          if (ch != '"')
            field.Append(ch);
          else if (reader.Peek() == '"')
            field.Append((char)reader.Read());
          else
            quoted = false;
        }
        else if (ch == '"')
          quoted = true;
        else if (ch == ',')
        {
          fields.Add(field.ToString());
          field.Clear();
        }
        else if (ch == '\r' || ch == '\n')
        {
          if (ch == '\r' && reader.Peek() == '\n')
            reader.Read();
          break;
        }
        else
          field.Append(ch);
      }
      fields.Add(field.ToString());
      return true;
    }
  }
}
