using System;
using System.Runtime.Serialization;

namespace GarveRo.Core.Common.Exceptions
{
    /// <summary>
    /// Thrown when the application must be updated: its version does not match the database, or its maintenance has expired.
    /// </summary>
    [Serializable]
    public class ProductUpdateException : Exception
    {
        public ProductUpdateException(string message)
            : base(message)
        {
        }

        protected ProductUpdateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>Version of the running application.</summary>
        public Version ApplicationVersion { get; set; }

        /// <summary>Version of the database it connected to.</summary>
        public Version DatabaseVersion { get; set; }
    }
}
