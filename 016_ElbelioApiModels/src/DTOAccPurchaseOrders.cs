using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// An object that contains a collection of returned
    /// purchase order data
    /// </summary>
    public class DTOAccPurchaseOrders
    {
        /// <summary>
        /// Initializes a new instance of the DTOAccPurchaseOrders class.
        /// </summary>
        public DTOAccPurchaseOrders()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOAccPurchaseOrders class.
        /// </summary>
        public DTOAccPurchaseOrders(System.Collections.Generic.IList<DTOPurchaseOrderResult> purchaseOrders = default(System.Collections.Generic.IList<DTOPurchaseOrderResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // The list is stored by reference; null and empty lists are both kept as given.
            PurchaseOrders = purchaseOrders;
            PageSize = pageSize;
            PageNumber = pageNumber;
            // ResultCount is the total across all pages, so it can exceed the number of items in
            // PurchaseOrders. For example, a count of 45 with a PageSize of 20 means 3 pages.
            ResultCount = resultCount;
        }

        /// <summary>
        /// The purchase order data
        /// </summary>
        [JsonProperty(PropertyName = "purchaseOrders")]
        public System.Collections.Generic.IList<DTOPurchaseOrderResult> PurchaseOrders { get; set; }

        /// <summary>
        /// The page size
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// The page number
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// The total results
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
