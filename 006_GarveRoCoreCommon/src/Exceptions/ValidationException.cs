using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown when data entered breaks a rule; the user corrects it and tries again.
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }

        public ValidationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected ValidationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Title of the message shown to the user; empty means the caller uses its default title.
        /// </summary>
        public string ExceptionTitle { get; set; } = string.Empty;
    }
}
