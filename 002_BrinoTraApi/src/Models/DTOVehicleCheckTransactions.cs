using Microsoft.Rest;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    public partial class DTOVehicleCheckTransactions
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTransactions class.
        /// </summary>
        public DTOVehicleCheckTransactions() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTransactions class.
        /// </summary>
        public DTOVehicleCheckTransactions(IList<DTOVehicleCheckTransaction> entityData = default(IList<DTOVehicleCheckTransaction>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // EntityData is one page of results and may be null or empty; ResultCount, not the
            // list length, gives the total across pages.
            EntityData = entityData;
            // Paging fields are nullable and unchecked, so a zero or null PageSize must be guarded
            // before computing a page count, for example ResultCount 45 with PageSize 20 gives 3
            // pages.
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckTransaction> EntityData { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
