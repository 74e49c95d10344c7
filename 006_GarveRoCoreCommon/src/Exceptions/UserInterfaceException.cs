using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown when a control cannot show or select the value it is given.
    /// </summary>
    [Serializable]
    public class UserInterfaceException : Exception
    {
        public UserInterfaceException(string message)
            : base(message)
        {
        }

        public UserInterfaceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected UserInterfaceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
