/*
 * Holds one page of DTOVehicleCheckTransaction records in EntityData, together with the paging
 * values PageSize, PageNumber and ResultCount, all read from JSON.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOVehicleCheckTransactions
    {
        public DTOVehicleCheckTransactions()
        {
        }

        public DTOVehicleCheckTransactions(IList<DTOVehicleCheckTransaction> entityData = default(IList<DTOVehicleCheckTransaction>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            EntityData = entityData;
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        /// <summary>
        /// EntityData is null when its key is absent, and nothing ties its Count to PageSize or
        /// ResultCount, so loops should use EntityData.Count rather than PageSize.
        /// </summary>
        [JsonProperty(PropertyName = "entityData")]
        public IList<DTOVehicleCheckTransaction> EntityData { get; set; }

        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }
    }
}
