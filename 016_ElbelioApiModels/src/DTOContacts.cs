using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// List of Contacts
    /// </summary>
    public class DTOContacts
    {
        /// <summary>
        /// Initializes a new instance of the DTOContacts class.
        /// </summary>
        public DTOContacts()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOContacts class.
        /// </summary>
        /// <param name="contacts">List of Contacts.</param>
        /// <param name="pageSize">Number of contacts per page.</param>
        /// <param name="pageNumber">Page number.</param>
        /// <param name="resultCount">Total count of results matching the
        /// query (before paging).</param>
        public DTOContacts(IList<DTOContactResult> contacts = default(IList<DTOContactResult>), int? pageSize = default(int?), int? pageNumber = default(int?), int? resultCount = default(int?))
        {
            // One page of a paged contact query. Contacts holds at most PageSize items, while
            // ResultCount counts every match before paging. For example, ResultCount 45 with
            // PageSize 20 gives pages of 20, 20 and 5.
            Contacts = contacts;
            PageSize = pageSize;
            // PageNumber is stored exactly as given. Nothing here says whether the first page is 0
            // or 1.
            PageNumber = pageNumber;
            ResultCount = resultCount;
        }

        /// <summary>
        /// Gets or sets list of Contacts.
        /// </summary>
        [JsonProperty(PropertyName = "contacts")]
        public IList<DTOContactResult> Contacts { get; set; }

        /// <summary>
        /// Gets or sets number of contacts per page.
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int? PageSize { get; set; }

        /// <summary>
        /// Gets or sets page number.
        /// </summary>
        [JsonProperty(PropertyName = "pageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Gets or sets total count of results matching the query (before
        /// paging).
        /// </summary>
        [JsonProperty(PropertyName = "resultCount")]
        public int? ResultCount { get; set; }
    }
}
