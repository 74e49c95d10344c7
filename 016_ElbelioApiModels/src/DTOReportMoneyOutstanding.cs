/*
 * Holds three outstanding-money figures (completed, in progress and total) as strings under
 * camelCase JSON keys for Json.NET.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOReportMoneyOutstanding
    {
        public DTOReportMoneyOutstanding()
        {
        }

        public DTOReportMoneyOutstanding(
            string completed = default(string),
            string inProgress = default(string),
            string total = default(string)
            )
        {
            // Values are stored unchanged. Total is not computed from the other two, so it agrees
            // with them only if the caller makes it so.
            Completed = completed;
            InProgress = inProgress;
            Total = total;
        }


        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "completed")]
        public string Completed { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "inProgress")]
        public string InProgress { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "total")]
        public string Total { get; set; }
    }
}
