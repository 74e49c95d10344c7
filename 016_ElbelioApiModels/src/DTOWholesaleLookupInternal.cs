/*
 * Holds one lookup entry: three nullable integers and a display name, bound to the JSON keys
 * member, collection, parentID and displayName.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    public class DTOWholesaleLookupInternal
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleLookupInternal class.
        /// </summary>
        public DTOWholesaleLookupInternal() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleLookupInternal class.
        /// </summary>
        public DTOWholesaleLookupInternal(int? member = default(int?), int? collection = default(int?), int? parentID = default(int?), string displayName = default(string))
        {
            // Each argument defaults to null, so an entry built with no arguments holds only
            // nulls. Nothing here checks that ParentID refers to another entry.
            Member = member;
            Collection = collection;
            ParentID = parentID;
            DisplayName = displayName;
        }

        [JsonProperty(PropertyName = "member")]
        public int? Member { get; set; }

        [JsonProperty(PropertyName = "collection")]
        public int? Collection { get; set; }

        [JsonProperty(PropertyName = "parentID")]
        public int? ParentID { get; set; }

        /// <summary>
        /// DisplayName is stored as given, with no trimming or empty-string check.
        /// </summary>
        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }
    }
}
