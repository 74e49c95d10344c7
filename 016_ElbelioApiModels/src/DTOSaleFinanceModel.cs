/*
 * The finance section that DTOSaleDetails embeds under "saleFinance": it carries the sale's id and
 * number, the finance record's id, the amount, the finance company as both an id and a
 * DTOContactResult, and a caption string.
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
    /// SaleFinanceModel DTO 
    /// </summary>
    public class DTOSaleFinanceModel
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleFinanceModel class.
        /// </summary>
        public DTOSaleFinanceModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleFinanceModel class.
        /// </summary>
        public DTOSaleFinanceModel(Guid? saleId = default(Guid?), int? saleNo = default(int?), Guid? saleFinanceId = default(Guid?), double? finAmount = default(double?), Guid? finCompanyId = default(Guid?), DTOContactResult finCompany = default(DTOContactResult), string caption = default(string))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            SaleFinanceId = saleFinanceId;
            FinAmount = finAmount;
            FinCompanyId = finCompanyId;
            FinCompany = finCompany;
            Caption = caption;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// SaleFinanceId is a separate Guid from SaleId; the constructor sets each from its own
        /// argument and never copies one into the other.
        /// </summary>
        [JsonProperty(PropertyName = "saleFinanceId")]
        public Guid? SaleFinanceId { get; set; }

        [JsonProperty(PropertyName = "finAmount")]
        public double? FinAmount { get; set; }

        /// <summary>
        /// The company id and the embedded company object are set independently, so a payload may
        /// carry an id with a null object or the reverse.
        /// </summary>
        [JsonProperty(PropertyName = "finCompanyId")]
        public Guid? FinCompanyId { get; set; }

        [JsonProperty(PropertyName = "finCompany")]
        public DTOContactResult FinCompany { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }
    }
}
