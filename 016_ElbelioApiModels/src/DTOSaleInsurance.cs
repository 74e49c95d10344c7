/*
 * Stores the insurance details of a sale, keyed by the sale's id and number: a dealer flag, the
 * insurer's id, branch, policy and cover descriptions, and an expiry date. It is a plain Json.NET
 * data object that DTOSaleDetails embeds under "insurance".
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
    /// SaleInsurance DTO 
    /// </summary>
    public class DTOSaleInsurance
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleInsurance class.
        /// </summary>
        public DTOSaleInsurance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleInsurance class.
        /// </summary>
        public DTOSaleInsurance(Guid? saleId = default(Guid?), int? saleNo = default(int?), bool? insDealer = default(bool?), string insCompanyId = default(string), string insBranch = default(string), string insPolicyDesc = default(string), string insCoverDesc = default(string), DateTime? insExpiryDate = default(DateTime?))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            InsDealer = insDealer;
            InsCompanyId = insCompanyId;
            InsBranch = insBranch;
            InsPolicyDesc = insPolicyDesc;
            InsCoverDesc = insCoverDesc;
            InsExpiryDate = insExpiryDate;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// InsDealer is a nullable bool, so an unset flag is null and not false.
        /// </summary>
        [JsonProperty(PropertyName = "insDealer")]
        public bool? InsDealer { get; set; }

        /// <summary>
        /// InsCompanyId is text rather than a Guid, so it is never parsed or checked as an id here.
        /// </summary>
        [JsonProperty(PropertyName = "insCompanyId")]
        public string InsCompanyId { get; set; }

        [JsonProperty(PropertyName = "insBranch")]
        public string InsBranch { get; set; }

        /// <summary>
        /// Policy and cover descriptions are free text without length limits in this class.
        /// </summary>
        [JsonProperty(PropertyName = "insPolicyDesc")]
        public string InsPolicyDesc { get; set; }

        [JsonProperty(PropertyName = "insCoverDesc")]
        public string InsCoverDesc { get; set; }

        /// <summary>
        /// The expiry date is held as given, with no check against the sale date or the current
        /// date.
        /// </summary>
        [JsonProperty(PropertyName = "insExpiryDate")]
        public DateTime? InsExpiryDate { get; set; }
    }
}
