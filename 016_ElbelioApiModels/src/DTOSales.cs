using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Rest;
using Newtonsoft.Json;
using Elbelio.Api;
using Elbelio.Api.Models;

namespace Elbelio.Api.Models
{
    /// <summary>
    ///  Describes a list of sales
    /// </summary>
    public class DTOSales
    {
        /// <summary>
        /// Initializes a new instance of the DTOSales class.
        /// </summary>
        public DTOSales()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSales class.
        /// </summary>
        public DTOSales(IList<DTOSaleResult> sales = default(IList<DTOSaleResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // The sales list is stored by reference, and nothing here checks that its length
            // matches PageSize or ResultCount.
            Sales = sales;
            // Despite the summaries saying takes and skips, the JSON names are pageSize and
            // pageNumber; for example pageSize 20 with pageNumber 3 would cover a different range
            // depending on whether pages count from 0 or 1, which is not fixed here.
            PageSize = pageSize;
            PageNumber = pageNumber;
            // ResultCount can be larger than the number of items in Sales when the results span
            // several pages.
            ResultCount = resultCount;
        }

        /// <summary>
        /// Gets or sets sales
        /// </summary>
        [JsonProperty(PropertyName = "sales")]
        public IList<DTOSaleResult> Sales { get; set; }

        /// <summary>
        /// Gets or sets takes
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets skips
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets result count
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
