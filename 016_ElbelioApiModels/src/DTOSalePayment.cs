/*
 * Describes one payment on a sale: the payment's id, date and amount, the transaction method and
 * the contact who checked it, each carried as an id and as an embedded object, plus a free-text
 * check description. It is a Json.NET data holder; nothing in it links the ids to their embedded
 * objects or validates the amount.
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
    /// SalePayment DTO 
    /// </summary>
    public class DTOSalePayment
    {
        /// <summary>
        /// Initializes a new instance of the DTOSalePayment class.
        /// </summary>
        public DTOSalePayment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSalePayment class.
        /// </summary>
        public DTOSalePayment(Guid? saleId = default(Guid?), int? saleNo = default(int?), Guid? salePaymentId = default(Guid?), DateTime? paymentDate = default(DateTime?), double? paymentAmount = default(double?), Guid? transMethodId = default(Guid?), Guid? transCheckedById = default(Guid?), string transCheckedDesc = default(string), DTOLookupInternal transMethod = default(DTOLookupInternal), DTOContactResult transCheckedBy = default(DTOContactResult))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            SalePaymentId = salePaymentId;
            PaymentDate = paymentDate;
            // PaymentAmount is a nullable double with no sign check, so negative or zero amounts
            // are not rejected here.
            PaymentAmount = paymentAmount;
            TransMethodId = transMethodId;
            TransCheckedById = transCheckedById;
            TransCheckedDesc = transCheckedDesc;
            TransMethod = transMethod;
            TransCheckedBy = transCheckedBy;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        [JsonProperty(PropertyName = "salePaymentId")]
        public Guid? SalePaymentId { get; set; }

        [JsonProperty(PropertyName = "paymentDate")]
        public DateTime? PaymentDate { get; set; }

        [JsonProperty(PropertyName = "paymentAmount")]
        public double? PaymentAmount { get; set; }

        [JsonProperty(PropertyName = "transMethodId")]
        public Guid? TransMethodId { get; set; }

        /// <summary>
        /// TransCheckedById and TransCheckedDesc are independent; a description may exist without a
        /// checker id and the reverse.
        /// </summary>
        [JsonProperty(PropertyName = "transCheckedById")]
        public Guid? TransCheckedById { get; set; }

        [JsonProperty(PropertyName = "transCheckedDesc")]
        public string TransCheckedDesc { get; set; }

        [JsonProperty(PropertyName = "transMethod")]
        public DTOLookupInternal TransMethod { get; set; }

        /// <summary>
        /// TransMethod and TransCheckedBy pair with TransMethodId and TransCheckedById, but each
        /// side is set on its own, so whoever builds the object must fill both when both are
        /// needed.
        /// </summary>
        [JsonProperty(PropertyName = "transCheckedBy")]
        public DTOContactResult TransCheckedBy { get; set; }

    }
}
