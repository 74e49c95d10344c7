/*
 * Describes one signing request as JSON. It holds the request's id, creation and modification
 * times, caption, description, cancellation reason, and its type, queue status and workflow status
 * as strings. It also holds a list of signed-document strings and contact objects for the
 * recipient, the sender and the sender company. Every property is a plain get/set mapped to the
 * camelCase name in its attribute, with no validation, so an instance can be partly filled and
 * members not supplied remain null.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class DTOSigningRequestSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOSigningRequestSummary class.
        /// </summary>
        public DTOSigningRequestSummary()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSigningRequestSummary class.
        /// </summary>
        public DTOSigningRequestSummary(System.Guid? id = default(System.Guid?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), string caption = default(string), string description = default(string), string cancellationReason = default(string), string signingRequestType = default(string), string queueStatus = default(string), string workflowStatus = default(string), IList<string> signedDocumentsList = default(IList<string>), DTOContactResult recipientContact = default(DTOContactResult), DTOContactResult senderContact = default(DTOContactResult), DTOContactResult senderCompany = default(DTOContactResult))
        {
            Id = id;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            Caption = caption;
            Description = description;
            CancellationReason = cancellationReason;
            SigningRequestType = signingRequestType;
            QueueStatus = queueStatus;
            WorkflowStatus = workflowStatus;
            SignedDocumentsList = signedDocumentsList;
            RecipientContact = recipientContact;
            SenderContact = senderContact;
            SenderCompany = senderCompany;
        }

        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Newtonsoft.Json parses these DateTime? values. With its default settings, a string
        /// ending in Z becomes Kind Utc and a string with no offset becomes Kind Unspecified.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "cancellationReason")]
        public string CancellationReason { get; set; }

        /// <summary>
        /// The type and both status values are free strings rather than enums, so any text in the
        /// JSON is accepted as it is.
        /// </summary>
        [JsonProperty(PropertyName = "signingRequestType")]
        public string SigningRequestType { get; set; }

        [JsonProperty(PropertyName = "queueStatus")]
        public string QueueStatus { get; set; }

        [JsonProperty(PropertyName = "workflowStatus")]
        public string WorkflowStatus { get; set; }

        /// <summary>
        /// Holds plain strings and is null when the JSON omits the field.
        /// </summary>
        [JsonProperty(PropertyName = "signedDocumentsList")]
        public IList<string> SignedDocumentsList { get; set; }

        [JsonProperty(PropertyName = "recipientContact")]
        public DTOContactResult RecipientContact { get; set; }

        [JsonProperty(PropertyName = "senderContact")]
        public DTOContactResult SenderContact { get; set; }

        /// <summary>
        /// The same DTOContactResult type is used here for a sender company as for the two person
        /// contacts above.
        /// </summary>
        [JsonProperty(PropertyName = "senderCompany")]
        public DTOContactResult SenderCompany { get; set; }

    }
}
