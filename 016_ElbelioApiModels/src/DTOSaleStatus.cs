using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Rest;
using Newtonsoft.Json;
using Elbelio.Api;
using Elbelio.Api.Models;

namespace Elbelio.Api.Models
{
    /// <summary>
    ///  Describes sale status.
    /// </summary>
    public class DTOSaleStatus
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleStatus class.
        /// </summary>
        public DTOSaleStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleStatus class.
        /// </summary>
        /// <param name="saleId">Sale GID</param>
        /// <param name="saleNo">Sale number</param>
        /// <param name="saleStatusEnum">Sale status id</param>
        /// <param name="saleTypeEnum">Sale type id</param>
        public DTOSaleStatus(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), int? saleStatusEnum = default(int?), int? saleTypeEnum = default(int?), DTOLookupInternal saleStatus = default(DTOLookupInternal), DTOLookupInternal saleType = default(DTOLookupInternal))
        {
            // The numeric ids and the lookup objects are passed in separately and are not checked
            // against each other.
            SaleId = saleId;
            SaleNo = saleNo;
            // SaleStatusEnum and SaleTypeEnum are nullable ints, so a missing id is null rather
            // than zero.
            SaleStatusEnum = saleStatusEnum;
            SaleTypeEnum = saleTypeEnum;
            // SaleStatus and SaleType are DTOLookupInternal objects stored by reference, and they
            // go out under the names saleStatus and saleType next to the numeric saleStatusEnum
            // and saleTypeEnum.
            SaleStatus = saleStatus;
            SaleType = saleType;
        }

        /// <summary>
        /// Gets or sets sale GID
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// Gets or sets sale number
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Gets or sets sale status id
        /// </summary>
        [JsonProperty(PropertyName = "saleStatusEnum")]
        public int? SaleStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets sale type id
        /// </summary>
        [JsonProperty(PropertyName = "saleTypeEnum")]
        public int? SaleTypeEnum { get; set; }

        /// <summary>
        /// Gets or sets describes an internal lookup value.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public DTOLookupInternal SaleStatus { get; set; }

        /// <summary>
        /// Gets or sets describes an internal lookup value.
        /// </summary>
        [JsonProperty(PropertyName = "saleType")]
        public DTOLookupInternal SaleType { get; set; }

    }
}
