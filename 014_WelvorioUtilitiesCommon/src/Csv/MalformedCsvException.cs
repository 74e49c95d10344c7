namespace Welvorio.Utilities.Common.Csv
{
    /// <summary>
    /// The error a CSV parse error carries in ParseErrorEventArgs.
    /// </summary>
    [System.Serializable]
    public class MalformedCsvException : System.Exception
    {
    }
}
