using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Rest;
using Newtonsoft.Json;
using Elbelio.Api;
using Elbelio.Api.Models;

namespace Elbelio.Api.Models
{
    /// <summary>
    ///  Describes a sale product.
    /// </summary>
    public class DTOSaleProductSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleProductSummary class.
        /// </summary>
        public DTOSaleProductSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleProductSummary class.
        /// </summary>
        /// <param name="cancellationReason">Workflow cancellation reason of entity</param>
        /// <param name="queueStatus">Status</param>
        /// <param name="id">GID</param>
        /// <param name="createdDate">Created date UTC</param>
        /// <param name="modifiedDate">Modified date UTC</param>
        /// <param name="caption">Caption</param>
        /// <param name="description">Description</param>
        /// <param name="workflowStatus">Workflow status of entity: 1 = Active,
        /// 2 = Pending, 3 = Complete, 4 = Cancelled</param>
        public DTOSaleProductSummary(System.Guid? id = default(System.Guid?), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? modifiedDate = default(System.DateTime?), string caption = default(string), string description = default(string), string cancellationReason = default(string), string queueStatus = default(string), string workflowStatus = default(string))
        {
            // Every value is optional and defaults to null; dates are System.DateTime?, so whether
            // they are treated as UTC depends on how the serializer reads them and is not enforced
            // here.
            Id = id;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            Caption = caption;
            Description = description;
            CancellationReason = cancellationReason;
            // QueueStatus and WorkflowStatus are both plain strings and are separate fields, so
            // one can change without the other.
            QueueStatus = queueStatus;
            // WorkflowStatus is sent under the name workflowStatus, unlike DTOSaleProduct which
            // uses workflowStatusEnum, so the two models are not interchangeable in JSON.
            WorkflowStatus = workflowStatus;
        }

        /// <summary>
        /// Gets or sets GID
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets created date UTC
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets modified date UTC
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets caption
        /// </summary>
        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets workflow cancellation reason of entity
        /// </summary>
        [JsonProperty(PropertyName = "cancellationReason")]
        public string CancellationReason { get; set; }

        /// <summary>
        /// Gets or sets status
        /// </summary>
        [JsonProperty(PropertyName = "queueStatus")]
        public string QueueStatus { get; set; }

        /// <summary>
        /// Gets or sets workflow status of entity: 1 = Active, 2 = Pending,
        /// 3 = Complete, 4 = Cancelled
        /// </summary>
        [JsonProperty(PropertyName = "workflowStatus")]
        public string WorkflowStatus { get; set; }

    }
}
