/*
 * Concrete business-rule error that can be thrown directly; each constructor forwards its
 * arguments unchanged to BusinessRulesException, so a handler catching that abstract base also
 * catches this type.
 */
using System;
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  [Serializable]
  public class ApplicationInvalidOperationException : BusinessRulesException
  {
    public ApplicationInvalidOperationException()
    {
    }

    public ApplicationInvalidOperationException(string code)
        : base(code)
    {
    }

    public ApplicationInvalidOperationException(string code, Exception innerException)
        : base(code, innerException)
    {
    }

    /// <summary>
    /// Passing ("c", ex) binds the innerException overload instead, while ("c", (object)ex) lands
    /// here.
    /// </summary>
    public ApplicationInvalidOperationException(string code, params object[] args)
        : base(code, args)
    {
    }

    protected ApplicationInvalidOperationException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
