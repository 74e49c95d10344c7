/*
 * Specialises UserInterfaceException, so a handler for that type or for ElbeLioException also
 * catches it; every constructor passes its arguments up unchanged.
 */
using System.Runtime.Serialization;
using Welvorio.Utilities.Common.Exceptions;

namespace Welvorio.Utilities.Common.Exceptions
{
  public class ResourceException : UserInterfaceException
  {
    public ResourceException()
    {
    }

    public ResourceException(string code)
        : base(code)
    {
    }

    public ResourceException(string code, System.Exception innerException)
        : base(code, innerException)
    {
    }

    public ResourceException(string code, params object[] args)
        : base(code, args)
    {
    }

    /// <summary>
    /// Chains to the protected serialization constructor of UserInterfaceException.
    /// </summary>
    protected ResourceException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
