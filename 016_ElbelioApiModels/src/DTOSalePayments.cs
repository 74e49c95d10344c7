using System;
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
    /// (OBS - Incomplete data model)
    ///  Describes sale payments.
    /// </summary>
    public class DTOSalePayments
    {
        /// <summary>
        /// Initializes a new instance of the DTOSalePayments class.
        /// </summary>
        public DTOSalePayments()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSalePayments class.
        /// </summary>
        /// <param name="saleId">Sale GID</param>
        /// <param name="saleNo">Sale number</param>
        public DTOSalePayments(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), IList<DTOSalePayment> salePayments = default(IList<DTOSalePayment>))
        {
            // Every argument defaults to null, so a caller may set only some fields; any left out
            // stay null rather than taking an empty value.
            SaleId = saleId;
            SaleNo = saleNo;
            // The list passed in is stored as given, not copied, so later changes the caller makes
            // to that list show up in this object too.
            SalePayments = salePayments;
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
        /// Gets or sets sale payments
        /// </summary>
        [JsonProperty(PropertyName = "salePayments")]
        public IList<DTOSalePayment> SalePayments { get; set; }

    }
}
