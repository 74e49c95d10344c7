/*
 * Data-access error raised with a code and, optionally, a cause or extra arguments; every
 * constructor hands its arguments straight to ElbeLioException and adds no state of its own.
 */
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  /// <summary>
  /// Sits beside BusinessRulesException under ElbeLioException, not beneath it.
  /// </summary>
  [System.Serializable]
  public class DataAccessException : ElbeLioException
  {
    public DataAccessException()
    {
    }

    public DataAccessException(string code)
        : base(code)
    {
    }

    public DataAccessException(string code, System.Exception innerException)
        : base(code, innerException)
    {
    }

    public DataAccessException(string code, params object[] args)
        : base(code, args)
    {
    }

    /// <summary>
    /// Invoked by formatter-based deserialization rather than by callers, and forwards the
    /// serialized data to the base.
    /// </summary>
    protected DataAccessException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
