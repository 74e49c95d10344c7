using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown by the data access layer when a record cannot be mapped to or from its data object.
    /// </summary>
    [Serializable]
    public class DataAccessException : Exception
    {
        public DataAccessException(string message)
            : base(message)
        {
        }

        protected DataAccessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
