/*
 * Carries one lookup entry as JSON through Newtonsoft.Json: two nullable integers, an optional
 * ParentID and a display name, each bound to a camelCase key. Nothing is validated, and a missing
 * key leaves its property null.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOLookupInternal
    {
        public DTOLookupInternal() { }
        public DTOLookupInternal(int? member = default(int?), int? collection = default(int?), int? parentID = default(int?), string displayName = default(string))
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
        /// ParentID is not checked against any other entry here.
        /// </summary>
        [JsonProperty(PropertyName = "parentID")]
        public int? ParentID { get; set; }
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
    }
}
