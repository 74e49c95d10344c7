/*
 * Represents a lookup entry in JSON as a Guid? Id, a Caption string and a Guid? ParentId, each
 * null when its key is missing. ParentId has the same type as Id, but nothing here checks that it
 * matches any entry.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOLookup
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOLookup() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOLookup(System.Guid? id = null , string caption = null , System.Guid? parentId = null )
        {
            
            Id = id;
            
            Caption = caption;
            
            ParentId = parentId;
            
        }

        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        [JsonProperty(PropertyName = "parentId")]
        public System.Guid? ParentId { get; set; }

    }
}
