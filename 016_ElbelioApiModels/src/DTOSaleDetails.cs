/*
 * Gathers a whole sale into one Json.NET data object: header values such as id, number, type,
 * status and timestamps, plus one nested DTO per area of the sale. Several nested DTOs, such as
 * DTOSaleGeneral, DTOSaleDelivery and DTOSaleCustomFields, carry their own saleId and saleNo, and
 * nothing here checks that those copies agree with this object's SaleId and SaleNo. The serializer
 * fills it through the parameterless constructor and the JsonProperty names, so any section
 * missing from the JSON stays null and callers must test it before reading into it.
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
    /// SaleDetails DTO 
    /// </summary>
    public class DTOSaleDetails
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleDetails class.
        /// </summary>
        public DTOSaleDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleDetails class.
        /// </summary>
        public DTOSaleDetails(Guid? saleId = default(Guid?), int? saleNo = default(int?), string recordType = default(string), string saleTypeEnum = default(string), string saleStatusEnum = default(string), Guid? opportunityId = default(Guid?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), bool? isSaleReadOnly = default(bool?), DTOSaleFinanceModel saleFinance = default(DTOSaleFinanceModel), DTOSaleSummary summary = default(DTOSaleSummary), DTOSaleGeneral general = default(DTOSaleGeneral), DTOSaleVehicles vehicles = default(DTOSaleVehicles), DTOSaleExtras extras = default(DTOSaleExtras), DTOSalePayments payments = default(DTOSalePayments), DTOSaleWriteback writeback = default(DTOSaleWriteback), DTOSaleNotes notes = default(DTOSaleNotes), DTOSaleCustomFields customFields = default(DTOSaleCustomFields), DTOSaleStatus status = default(DTOSaleStatus), DTOSaleWorkflow workflow = default(DTOSaleWorkflow), DTOSaleDelivery delivery = default(DTOSaleDelivery), DTOSaleInsurance insurance = default(DTOSaleInsurance), DTOSaleSettings settings = default(DTOSaleSettings), Guid? id = default(Guid?))
        {
            // The constructor assigns every argument as given, storing the nested objects by
            // reference and doing no validation or defaulting.
            SaleId = saleId;
            SaleNo = saleNo;
            RecordType = recordType;
            SaleTypeEnum = saleTypeEnum;
            SaleStatusEnum = saleStatusEnum;
            OpportunityId = opportunityId;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            IsSaleReadOnly = isSaleReadOnly;
            SaleFinance = saleFinance;
            Summary = summary;
            General = general;
            Vehicles = vehicles;
            Extras = extras;
            Payments = payments;
            Writeback = writeback;
            Notes = notes;
            CustomFields = customFields;
            Status = status;
            Workflow = workflow;
            Delivery = delivery;
            Insurance = insurance;
            Settings = settings;
            Id = id;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        [JsonProperty(PropertyName = "recordType")]
        public string RecordType { get; set; }

        /// <summary>
        /// Type and status are strings even though their names end in Enum, so any text the JSON
        /// carries is kept and this class enforces no set of allowed values.
        /// </summary>
        [JsonProperty(PropertyName = "saleTypeEnum")]
        public string SaleTypeEnum { get; set; }

        [JsonProperty(PropertyName = "saleStatusEnum")]
        public string SaleStatusEnum { get; set; }

        [JsonProperty(PropertyName = "opportunityId")]
        public Guid? OpportunityId { get; set; }

        /// <summary>
        /// Both timestamps are nullable DateTime values with no ordering rule between them.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// A nullable flag: null is distinct from false, so code that needs a yes or no must choose
        /// how to treat a missing value.
        /// </summary>
        [JsonProperty(PropertyName = "isSaleReadOnly")]
        public bool? IsSaleReadOnly { get; set; }

        /// <summary>
        /// Typed as DTOSaleFinanceModel, the shape with sale number, finance id, caption and a
        /// DTOContactResult company, not as DTOSaleFinance.
        /// </summary>
        [JsonProperty(PropertyName = "saleFinance")]
        public DTOSaleFinanceModel SaleFinance { get; set; }

        [JsonProperty(PropertyName = "summary")]
        public DTOSaleSummary Summary { get; set; }

        [JsonProperty(PropertyName = "general")]
        public DTOSaleGeneral General { get; set; }

        [JsonProperty(PropertyName = "vehicles")]
        public DTOSaleVehicles Vehicles { get; set; }

        [JsonProperty(PropertyName = "extras")]
        public DTOSaleExtras Extras { get; set; }

        [JsonProperty(PropertyName = "payments")]
        public DTOSalePayments Payments { get; set; }

        [JsonProperty(PropertyName = "writeback")]
        public DTOSaleWriteback Writeback { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public DTOSaleNotes Notes { get; set; }

        [JsonProperty(PropertyName = "customFields")]
        public DTOSaleCustomFields CustomFields { get; set; }

        [JsonProperty(PropertyName = "status")]
        public DTOSaleStatus Status { get; set; }

        [JsonProperty(PropertyName = "workflow")]
        public DTOSaleWorkflow Workflow { get; set; }

        [JsonProperty(PropertyName = "delivery")]
        public DTOSaleDelivery Delivery { get; set; }

        [JsonProperty(PropertyName = "insurance")]
        public DTOSaleInsurance Insurance { get; set; }

        [JsonProperty(PropertyName = "settings")]
        public DTOSaleSettings Settings { get; set; }

        /// <summary>
        /// Id sits alongside SaleId as a separate property mapped to "id"; this class neither sets
        /// nor compares one from the other.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid? Id { get; set; }
    }
}
