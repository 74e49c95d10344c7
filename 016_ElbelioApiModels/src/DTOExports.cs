using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Wraps a list of export ids for sending as one object.
    /// </summary>
    public class DTOExports
    {
        /// <summary>
        /// Initializes a new instance of the DTOExports class.
        /// </summary>
        public DTOExports()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOExports class.
        /// </summary>
        public DTOExports(IList<System.Guid?> exportIds = default(IList<System.Guid?>))
        {
            // The list and its items are nullable, so a null Guid can appear as an entry.
            ExportIds = exportIds;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportIds")]
        public IList<System.Guid?> ExportIds { get; set; }
    }
}
