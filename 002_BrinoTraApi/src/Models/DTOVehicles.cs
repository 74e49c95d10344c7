using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Holder of the vehicle result in response to the Vehicle:Post request.
    /// </summary>
    public class DTOVehicles
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicles class.
        /// </summary>
        public DTOVehicles() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicles class.
        /// </summary>
        public DTOVehicles(IList<DTOVehicleResult> entityData = default(IList<DTOVehicleResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // One page of vehicle results plus the paging values the server returned with it.
            EntityData = entityData;
            PageSize = pageSize;
            PageNumber = pageNumber;
            // Example: ResultCount 45 with PageSize 20 gives three pages, and the last page holds
            // 5 vehicles.
            ResultCount = resultCount;
        }

        /// <summary>
        /// Holds at most PageSize items. An empty list on a later page can mean the page is past
        /// the end of ResultCount.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleResult> EntityData { get; set; }

        /// <summary>
        /// The maximum results to return per page
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// The page number to return in the response
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// The total count of results that could be returned
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }
    }
}
