/*
 * Concrete business-rule error beside ApplicationInvalidOperationException under
 * BusinessRulesException; a catch of either concrete type stays separate, while a
 * BusinessRulesException catch takes both.
 */
using System;
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  [Serializable]
  public class UserInvalidDataException : BusinessRulesException
  {
    public UserInvalidDataException()
    {
    }

    public UserInvalidDataException(string code)
        : base(code)
    {
    }

    public UserInvalidDataException(string code, Exception innerException)
        : base(code, innerException)
    {
    }

    public UserInvalidDataException(string code, params object[] args)
        : base(code, args)
    {
    }

    /// <summary>
    /// Protected so that callers use the public constructors; deserialization reaches it by
    /// reflection.
    /// </summary>
    protected UserInvalidDataException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
