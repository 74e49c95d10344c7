/*
 * Payload error type that stores nothing itself: each constructor passes its code, inner exception
 * or extra arguments to ElbeLioException, so an ElbeLioException handler catches it.
 */
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  /// <summary>
  /// Derives directly from ElbeLioException, so BusinessRulesException handlers do not catch
  /// it.
  /// </summary>
  [System.Serializable]
  public class DataPayloadException : ElbeLioException
  {
    public DataPayloadException()
    {
    }

    public DataPayloadException(string code)
        : base(code)
    {
    }

    public DataPayloadException(string code, System.Exception innerException)
        : base(code, innerException)
    {
    }

    /// <summary>
    /// With no extra arguments, a call such as ("c") resolves to the single-string overload, not to
    /// this one.
    /// </summary>
    public DataPayloadException(string code, params object[] args)
        : base(code, args)
    {
    }

    protected DataPayloadException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
