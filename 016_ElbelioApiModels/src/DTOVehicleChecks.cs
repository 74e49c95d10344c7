/*
 * Holds one page of DTOVehicleCheckResult records, with the same paging keys as
 * DTOVehicleCheckTransactions and differing only in the item type of EntityData.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOVehicleChecks
    {
        public DTOVehicleChecks()
        {
        }

        public DTOVehicleChecks(IList<DTOVehicleCheckResult> entityData = default(IList<DTOVehicleCheckResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            EntityData = entityData;
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckResult> EntityData { get; set; }

        /// <summary>
        /// PageSize, PageNumber and ResultCount are nullable ints with no range checks, so a page
        /// number of 0 or a negative size passes through unchanged, and whether numbering starts at
        /// 0 or 1 is not set here.
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }
    }
}
