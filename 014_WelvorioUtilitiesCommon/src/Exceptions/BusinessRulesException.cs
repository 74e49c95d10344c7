/*
 * Abstract middle layer between ElbeLioException and the business-rule exceptions, so one catch
 * clause covers both concrete kinds; its protected constructors only forward their arguments to
 * the base.
 */
using System.Runtime.Serialization;

namespace Welvorio.Utilities.Common.Exceptions
{
  [System.Serializable]
  public abstract class BusinessRulesException : ElbeLioException
  {
    protected BusinessRulesException()
    {
    }

    protected BusinessRulesException(string code)
        : base(code)
    {
    }

    protected BusinessRulesException(string code, System.Exception innerException)
        : base(code, innerException)
    {
    }

    protected BusinessRulesException(string code, params object[] args)
        : base(code, args)
    {
    }

    /// <summary>
    /// Needed so that derived serialization constructors can chain through this class.
    /// </summary>
    protected BusinessRulesException(SerializationInfo serializationInfo, StreamingContext streamingContext)
        : base(serializationInfo, streamingContext)
    {
    }
  }
}
