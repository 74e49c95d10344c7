using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown when a business rule cannot be applied.
    /// </summary>
    [Serializable]
    public class BusinessRulesException : Exception
    {
        public BusinessRulesException(string message)
            : base(message)
        {
        }

        protected BusinessRulesException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
