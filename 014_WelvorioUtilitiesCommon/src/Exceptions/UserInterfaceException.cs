/*
 * Interface-level error with public constructors, so it can be thrown directly as well as extended
 * by ResourceException; each overload forwards to ElbeLioException without adding state.
 */
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  [System.Serializable]
  public class UserInterfaceException : ElbeLioException
  {
    public UserInterfaceException()
    {
    }

    public UserInterfaceException(string code)
        : base(code)
    {
    }

    public UserInterfaceException(string code, System.Exception innerException)
        : base(code, innerException)
    {
    }

    /// <summary>
    /// Args may be empty, but a call such as ("c") still picks the single-string overload.
    /// </summary>
    public UserInterfaceException(string code, params object[] args)
        : base(code, args)
    {
    }

    protected UserInterfaceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
