namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOWholesaleVehicles
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleVehicles class.
        /// </summary>
        public DTOWholesaleVehicles()
        {
            // Leaves EntityData null, not an empty list, so callers must check before enumerating.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleVehicles class.
        /// </summary>
        public DTOWholesaleVehicles(IList<DTOWholesaleVehicleResult> entityData = default(IList<DTOWholesaleVehicleResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // The list reference is stored as given, so later changes to the caller's list show up
            // in EntityData.
            EntityData = entityData;
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOWholesaleVehicleResult> EntityData { get; set; }

        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// ResultCount is kept separately from EntityData, so it can exceed the number of items on
        /// this page; with PageSize 20 and ResultCount 45 there are three pages.
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
