/*
 * Wraps one page of task results for JSON: a list of DTOTaskResult plus page size, page number and
 * a result count, all stored without checks.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class DTOTasks
    {
        /// <summary>
        /// Initializes a new instance of the DTOTasks class.
        /// </summary>
        public DTOTasks()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOTasks class.
        /// </summary>
        public DTOTasks(IList<DTOTaskResult> tasks = default(IList<DTOTaskResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            Tasks = tasks;
            PageSize = pageSize;
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        [JsonProperty(PropertyName = "tasks")]
        public IList<DTOTaskResult> Tasks { get; set; }

        /// <summary>
        /// Nothing here ties these counters to Tasks: a page with PageSize 20 can hold any number
        /// of items, and ResultCount is whatever the sender supplied rather than Tasks.Count.
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }

    }
}
