using System;

namespace DorsaFen.Api.Sdk
{
    /// <summary>
    /// Base for all dtos
    /// </summary>
    public class DTOBase {
        #region Base Properties

        /// <summary>
        /// Created Date in Utc Format
        /// </summary>
        public DateTime CreatedDateUtc { get; set; }

        /// <summary>
        /// Created Date in Local Format
        /// </summary>
        public DateTime CreatedDateLocal { get; set; }

        /// <summary>
        /// Created Date in Local Format as a String
        /// </summary>
        public string CreatedDateLocalDisplay { get; set; }

        /// <summary>
        /// Modified Date in Utc Format
        /// </summary>
        public DateTime ModifiedDateUtc { get; set; }

        /// <summary>
        /// Modified Date in Local Format
        /// </summary>
        public DateTime ModifiedDateLocal { get; set; }

        /// <summary>
        /// Modified Date in Local Format as a String
        /// </summary>
        public string ModifiedDateLocalDisplay { get; set; } 
        #endregion
    }
}
