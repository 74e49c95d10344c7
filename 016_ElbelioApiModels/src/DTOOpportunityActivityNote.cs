/*
 * Models a note activity with subject, body, reference, dates and status, mapped to JSON through
 * Json.NET attributes. Its members match the incoming email type, but the class is separate, so a
 * change to one does not reach the other.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityNote
    {
        public DTOOpportunityActivityNote()
        {
        }

        /// <summary>
        /// Subject, body and reference are three strings in a row, so a positional call that swaps
        /// them still compiles and stores the wrong text.
        /// </summary>
        public DTOOpportunityActivityNote(string subject = default(string), string body = default(string), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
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
