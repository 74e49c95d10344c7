/*
 * Reports the workflow state of one sale as JSON: its id and number, the workflow and
 * finance-workflow status as integers and as nested lookup objects, an external system id with a
 * text form and a lookup status, and an optional signing-request summary. Each property maps to
 * the camelCase name in its attribute. The class only stores values and derives none of them.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOSaleWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleWorkflow class.
        /// </summary>
        public DTOSaleWorkflow()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleWorkflow class.
        /// </summary>
        public DTOSaleWorkflow(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), int? workflowStatusEnum = default(int?), int? financeWorkflowStatusEnum = default(int?), System.Guid? externalSystemId = default(System.Guid?), string friendlyExternalSystemId = default(string), DTOSigningRequestSummary signingRequest = default(DTOSigningRequestSummary), DTOLookupInternal workflowStatus = default(DTOLookupInternal), DTOLookupInternal financeWorkflowStatus = default(DTOLookupInternal), DTOLookupExternal externalSystemStatus = default(DTOLookupExternal))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            WorkflowStatusEnum = workflowStatusEnum;
            FinanceWorkflowStatusEnum = financeWorkflowStatusEnum;
            ExternalSystemId = externalSystemId;
            FriendlyExternalSystemId = friendlyExternalSystemId;
            SigningRequest = signingRequest;
            WorkflowStatus = workflowStatus;
            FinanceWorkflowStatus = financeWorkflowStatus;
            ExternalSystemStatus = externalSystemStatus;
        }

        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Held as a nullable int, while the matching DTOLookupInternal in WorkflowStatus is
        /// carried separately; this class does not link the two, so updating one leaves the other
        /// unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "workflowStatusEnum")]
        public int? WorkflowStatusEnum { get; set; }

        [JsonProperty(PropertyName = "financeWorkflowStatusEnum")]
        public int? FinanceWorkflowStatusEnum { get; set; }

        /// <summary>
        /// This is a Guid?, while FriendlyExternalSystemId is a free string; neither is built from
        /// the other.
        /// </summary>
        [JsonProperty(PropertyName = "externalSystemId")]
        public System.Guid? ExternalSystemId { get; set; }

        [JsonProperty(PropertyName = "friendlyExternalSystemId")]
        public string FriendlyExternalSystemId { get; set; }

        /// <summary>
        /// Null when the JSON has no signingRequest object, as with every reference-typed property
        /// here.
        /// </summary>
        [JsonProperty(PropertyName = "signingRequest")]
        public DTOSigningRequestSummary SigningRequest { get; set; }

        [JsonProperty(PropertyName = "workflowStatus")]
        public DTOLookupInternal WorkflowStatus { get; set; }

        [JsonProperty(PropertyName = "financeWorkflowStatus")]
        public DTOLookupInternal FinanceWorkflowStatus { get; set; }

        [JsonProperty(PropertyName = "externalSystemStatus")]
        public DTOLookupExternal ExternalSystemStatus { get; set; }

    }
}
