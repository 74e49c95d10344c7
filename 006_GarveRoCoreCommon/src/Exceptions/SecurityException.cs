using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown when a user lacks a right, a login fails, or a loaded record fails its lock check.
    /// </summary>
    [Serializable]
    public class SecurityException : Exception
    {
        public SecurityException(string message)
            : base(message)
        {
        }

        public SecurityException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected SecurityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
