/*
 * Describes one lookup entry by numeric member, collection and parent ids plus a display name, all
 * nullable.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOCommonLookupInternal
    {
        public DTOCommonLookupInternal() { }

        public DTOCommonLookupInternal(int? member = null, int? collection = null, int? parentID = null, string displayName = null)
        {
            Member = member;
            Collection = collection;
            ParentID = parentID;
            DisplayName = displayName;
        }

        [JsonProperty(PropertyName = "member")]
        public int? Member { get; set; }

        [JsonProperty(PropertyName = "collection")]
        public int? Collection { get; set; }

        /// <summary>
        /// The key is spelled "parentID". Json.NET writes exactly that, and when reading it falls
        /// back to a case-insensitive match, so "parentId" still binds.
        /// </summary>
        [JsonProperty(PropertyName = "parentID")]
        public int? ParentID { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
    }
}
