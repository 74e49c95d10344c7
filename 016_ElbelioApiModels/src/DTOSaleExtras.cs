using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleExtras DTO 
    /// </summary>
    public class DTOSaleExtras
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleExtras class.
        /// </summary>
        public DTOSaleExtras()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleExtras class.
        /// </summary>
        public DTOSaleExtras(Guid? saleId = default(Guid?), int? saleNo = default(int?), IList<DTOSaleProduct> saleProducts = default(IList<DTOSaleProduct>))
        {
            // Only assigns; the list passed in is stored as given, so later changes to it by the
            // caller show through this object.
            SaleId = saleId;
            SaleNo = saleNo;
            SaleProducts = saleProducts;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Null when the payload omits the field; iterate only after a null check.
        /// </summary>
        [JsonProperty(PropertyName = "saleProducts")]
        public IList<DTOSaleProduct> SaleProducts { get; set; }
    }
}
