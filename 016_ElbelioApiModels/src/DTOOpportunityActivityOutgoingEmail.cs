/*
 * Describes an outgoing email activity for Json.NET. Besides the subject, body, reference, dates
 * and status common to the activity types, it holds a nullable send flag and a reply-to Guid.
 * Every key is a camelCase name fixed by its attribute.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityOutgoingEmail
    {
        public DTOOpportunityActivityOutgoingEmail()
        {
        }

        /// <summary>
        /// The flag and the reply-to id come right after body and before reference, unlike the
        /// incoming email parameter order.
        /// </summary>
        public DTOOpportunityActivityOutgoingEmail(string subject = default(string), string body = default(string), bool? sendCustomerEmail = default(bool?), System.Guid? replyTo = default(System.Guid?), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            Subject = subject;
            Body = body;
            SendCustomerEmail = sendCustomerEmail;
            ReplyTo = replyTo;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }
        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }
        /// <summary>
        /// bool? has three states, and null here is distinct from false, so readers must choose how
        /// to treat an unset flag.
        /// </summary>
        [JsonProperty(PropertyName = "sendCustomerEmail")]
        public bool? SendCustomerEmail { get; set; }
        [JsonProperty(PropertyName = "replyTo")]
        public System.Guid? ReplyTo { get; set; }
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }
        [JsonProperty(PropertyName = "startDate")]
        public System.DateTime? StartDate { get; set; }
        [JsonProperty(PropertyName = "completedDate")]
        public System.DateTime? CompletedDate { get; set; }
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
