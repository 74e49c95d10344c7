/*
 * Holds a follow-up activity's comment, reference, start and completion times and status for JSON
 * exchange through Json.NET, each property tied by its attribute to a camelCase key.
 */
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityFollowUp
    {
        public DTOOpportunityActivityFollowUp()
        {
        }

        /// <summary>
        /// Every argument defaults to null, and a bare new call binds to the empty constructor
        /// above because C# prefers the overload that needs no defaults filled in.
        /// </summary>
        public DTOOpportunityActivityFollowUp(string comment = default(string), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            Comment = comment;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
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
