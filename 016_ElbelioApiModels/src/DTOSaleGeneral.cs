/*
 * Holds the general section of a sale: dates, a reference, the people and dealership involved, the
 * referral method and the sale's customers. Each related party appears twice, as an id and as an
 * embedded object, and the class keeps no link between the two forms. DTOSaleDetails embeds it
 * under "general", and Json.NET fills it through the parameterless constructor and the
 * JsonProperty names.
 */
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
    /// SaleGeneral DTO 
    /// </summary>
    public class DTOSaleGeneral
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleGeneral class.
        /// </summary>
        public DTOSaleGeneral()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleGeneral class.
        /// </summary>
        public DTOSaleGeneral(Guid? saleId = default(Guid?), int? saleNo = default(int?), DateTime? saleDate = default(DateTime?), DateTime? accDate = default(DateTime?), DateTime? settleDate = default(DateTime?), string reference = default(string), Guid? dealershipId = default(Guid?), Guid? busManagerId = default(Guid?), Guid? salesPersonId = default(Guid?), string referralMethodId = default(string), DTOContactResult dealership = default(DTOContactResult), DTOContactResult salesPerson = default(DTOContactResult), DTOContactResult busManager = default(DTOContactResult), DTOLookupExternal referralMethod = default(DTOLookupExternal), IList<DTOSaleCustomer> customers = default(IList<DTOSaleCustomer>))
        {
            // Assignment only: the customers list is stored by reference and no argument is
            // checked, so a null list stays null rather than becoming empty.
            SaleId = saleId;
            SaleNo = saleNo;
            SaleDate = saleDate;
            AccDate = accDate;
            SettleDate = settleDate;
            Reference = reference;
            DealershipId = dealershipId;
            BusManagerId = busManagerId;
            SalesPersonId = salesPersonId;
            ReferralMethodId = referralMethodId;
            Dealership = dealership;
            SalesPerson = salesPerson;
            BusManager = busManager;
            ReferralMethod = referralMethod;
            Customers = customers;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// The three dates are independent nullable values; no order among SaleDate, AccDate and
        /// SettleDate is enforced.
        /// </summary>
        [JsonProperty(PropertyName = "saleDate")]
        public DateTime? SaleDate { get; set; }

        [JsonProperty(PropertyName = "accDate")]
        public DateTime? AccDate { get; set; }

        [JsonProperty(PropertyName = "settleDate")]
        public DateTime? SettleDate { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "dealershipId")]
        public Guid? DealershipId { get; set; }

        [JsonProperty(PropertyName = "busManagerId")]
        public Guid? BusManagerId { get; set; }

        [JsonProperty(PropertyName = "salesPersonId")]
        public Guid? SalesPersonId { get; set; }

        /// <summary>
        /// ReferralMethodId is a string while the other ids here are Guid?, so it accepts any text
        /// and is not parsed as a Guid.
        /// </summary>
        [JsonProperty(PropertyName = "referralMethodId")]
        public string ReferralMethodId { get; set; }

        /// <summary>
        /// Dealership, SalesPerson and BusManager share the DTOContactResult type, so only the
        /// property, not the type, tells their roles apart.
        /// </summary>
        [JsonProperty(PropertyName = "dealership")]
        public DTOContactResult Dealership { get; set; }

        [JsonProperty(PropertyName = "salesPerson")]
        public DTOContactResult SalesPerson { get; set; }

        [JsonProperty(PropertyName = "busManager")]
        public DTOContactResult BusManager { get; set; }

        [JsonProperty(PropertyName = "referralMethod")]
        public DTOLookupExternal ReferralMethod { get; set; }

        /// <summary>
        /// Each DTOSaleCustomer carries its own Sequence; this list keeps whatever order the JSON
        /// or the caller supplied.
        /// </summary>
        [JsonProperty(PropertyName = "customers")]
        public IList<DTOSaleCustomer> Customers { get; set; }

    }
}
