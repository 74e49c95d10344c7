/*
 * Records finance on a sale as the amount, the finance company's id and an embedded DTOContact,
 * plus the record's own id, in a Json.NET data object.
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
    /// SaleFinance DTO 
    /// </summary>
    public class DTOSaleFinance
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleFinance class.
        /// </summary>
        public DTOSaleFinance()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleFinance class.
        /// </summary>
        public DTOSaleFinance(Guid? saleId = default(Guid?), double? finAmount = default(double?), Guid? finCompanyId = default(Guid?), DTOContact finCompany = default(DTOContact), Guid? id = default(Guid?))
        {
            SaleId = saleId;
            FinAmount = finAmount;
            FinCompanyId = finCompanyId;
            FinCompany = finCompany;
            Id = id;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        /// <summary>
        /// FinAmount is a nullable double with no sign or range check.
        /// </summary>
        [JsonProperty(PropertyName = "finAmount")]
        public double? FinAmount { get; set; }

        [JsonProperty(PropertyName = "finCompanyId")]
        public Guid? FinCompanyId { get; set; }

        /// <summary>
        /// Typed as DTOContact, while DTOSaleFinanceModel uses DTOContactResult for the same role.
        /// </summary>
        [JsonProperty(PropertyName = "finCompany")]
        public DTOContact FinCompany { get; set; }

        /// <summary>
        /// Id and SaleId are independent properties; nothing here derives one from the other.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid? Id { get; set; }
    }
}
