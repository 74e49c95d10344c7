/*
 * MfaException derives straight from ElbeLioException, outside BusinessRulesException, so
 * business-rule handlers do not catch it; its constructors only forward their arguments to the
 * base.
 */
using System;
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  [Serializable]
  public class MfaException : ElbeLioException
  {
    public MfaException()
    {
    }

    public MfaException(string code)
        : base(code)
    {
    }

    public MfaException(string code, Exception innerException)
        : base(code, innerException)
    {
    }

    public MfaException(string code, params object[] args)
        : base(code, args)
    {
    }

    /// <summary>
    /// Protected, so only subclasses and deserialization use it.
    /// </summary>
    protected MfaException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
