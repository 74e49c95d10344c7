/*
 * Links one customer to a sale, holding the link's own id, an ordering value and the customer both
 * as an id and as an embedded DTOContactResult; DTOSaleGeneral lists these under "customers".
 */
using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleCustomer DTO 
    /// </summary>
    public class DTOSaleCustomer
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleCustomer class.
        /// </summary>
        public DTOSaleCustomer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleCustomer class.
        /// </summary>
        public DTOSaleCustomer(Guid? saleCustomerId = default(Guid?), int? sequence = default(int?), Guid? customerId = default(Guid?), DTOContactResult customer = default(DTOContactResult))
        {
            SaleCustomerId = saleCustomerId;
            Sequence = sequence;
            CustomerId = customerId;
            Customer = customer;
        }

        [JsonProperty(PropertyName = "saleCustomerId")]
        public Guid? SaleCustomerId { get; set; }

        /// <summary>
        /// Sequence is nullable and nothing here checks it for uniqueness or range, so the order of
        /// a sale's customers rests on whoever fills it.
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }

        [JsonProperty(PropertyName = "customerId")]
        public Guid? CustomerId { get; set; }

        /// <summary>
        /// Set independently of CustomerId; nothing here keeps the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "customer")]
        public DTOContactResult Customer { get; set; }

    }
}
