/*
 * Wraps one page of dealership results. EntityData holds the DTOWholesaleDealershipResult items,
 * and PageSize, PageNumber and ResultCount describe the page, all bound to JSON keys through
 * Newtonsoft.Json.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class DTOWholesaleDealerships
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealerships class.
        /// </summary>
        public DTOWholesaleDealerships() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleDealerships class.
        /// </summary>
        public DTOWholesaleDealerships(IList<DTOWholesaleDealershipResult> entityData = default(IList<DTOWholesaleDealershipResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // EntityData keeps the list reference it is given, so the caller's later edits show
            // here. If no list is passed, EntityData is null rather than an empty list.
            EntityData = entityData;
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOWholesaleDealershipResult> EntityData { get; set; }

        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// ResultCount is stored separately from EntityData, so nothing keeps it equal to the
        /// list's Count. It may also hold some other total.
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }
    }
}
