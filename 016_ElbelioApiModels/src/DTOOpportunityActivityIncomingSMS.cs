/*
 * Represents an incoming SMS activity as body, reference, start and completion times and status,
 * read and written by Json.NET under the camelCase keys in the attributes.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityIncomingSMS
    {
        public DTOOpportunityActivityIncomingSMS()
        {
        }

        /// <summary>
        /// Parameters follow the property order, body first, and all default to null, so named
        /// arguments such as body and status alone are enough to build one.
        /// </summary>
        public DTOOpportunityActivityIncomingSMS(string body = default(string), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            Body = body;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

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
