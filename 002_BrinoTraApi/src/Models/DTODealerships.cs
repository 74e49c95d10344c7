namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTODealerships
    {
        /// <summary>
        /// Initializes a new instance of the DTODealerships class.
        /// </summary>
        public DTODealerships()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealerships class.
        /// </summary>
        public DTODealerships(IList<DTODealershipResult> entityData = default(IList<DTODealershipResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // The list is kept by reference and may be null; a missing entityData field does not
            // become an empty list.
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
        public IList<DTODealershipResult> EntityData { get; set; }

        /// <summary>
        /// Paging values are passed through unchecked; a page count must be derived by the caller,
        /// e.g. ResultCount 45 with PageSize 20 gives 3 pages, and a zero or null PageSize must be
        /// handled before dividing.
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// ResultCount may exceed EntityData.Count, since EntityData holds one page and ResultCount
        /// appears to cover all matches.
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
