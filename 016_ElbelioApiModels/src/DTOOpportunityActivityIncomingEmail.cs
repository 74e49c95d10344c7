/*
 * Carries an incoming email activity as a Json.NET-mapped object: its subject and body, plus the
 * reference, dates and status that the activity types here share. The attribute strings, not the
 * C# names, fix the JSON keys, so renaming a property leaves the wire format alone.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityIncomingEmail
    {
        public DTOOpportunityActivityIncomingEmail()
        {
        }

        /// <summary>
        /// Arguments copy one-to-one into properties and any left out stays null, so a caller can
        /// pass just subject and body by name.
        /// </summary>
        public DTOOpportunityActivityIncomingEmail(string subject = default(string), string body = default(string), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            Subject = subject;
            Body = body;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }
        [JsonProperty(PropertyName = "body")]
        public string Body { get; set; }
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
