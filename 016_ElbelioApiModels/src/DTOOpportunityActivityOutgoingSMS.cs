/*
 * Carries an outgoing SMS activity's body, optional send flag, reference, dates and status, mapped
 * to camelCase JSON keys through Json.NET attributes.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityOutgoingSMS
    {
        public DTOOpportunityActivityOutgoingSMS()
        {
        }

        /// <summary>
        /// The send flag comes second, after body, and every argument defaults to null.
        /// </summary>
        public DTOOpportunityActivityOutgoingSMS(string body = default(string), bool? sendSMS = default(bool?), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            Body = body;
            SendSMS = sendSMS;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }
        /// <summary>
        /// The key keeps an upper-case SMS. When reading, Json.NET tries an exact name match first
        /// and then a case-insensitive one, so sendSms in the input still binds here.
        /// </summary>
        [JsonProperty(PropertyName = "sendSMS")]
        public bool? SendSMS { get; set; }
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
