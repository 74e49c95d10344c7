/*
 * Describes a lookup entry with its collection, type, code, an add-new-values flag and an optional
 * nested DTOLookupInternal, serialized by Newtonsoft.Json under camelCase keys. It declares its
 * own Id, Caption and ParentId properties with the same keys as DTOLookup instead of inheriting
 * them, so changes to one class do not carry over to the other.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOLookupExternal
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOLookupExternal() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOLookupExternal(string collection = null , string lookupType = null , DTOLookupInternal lookupInternal = null , bool? canAddNewValues = null , string code = null , System.Guid? id = null , string caption = null , System.Guid? parentId = null )
        {
            
            Collection = collection;
            
            LookupType = lookupType;
            
            LookupInternal = lookupInternal;
            
            CanAddNewValues = canAddNewValues;
            
            Code = code;
            
            Id = id;
            
            Caption = caption;
            
            ParentId = parentId;
            
        }

        [JsonProperty(PropertyName = "collection")]
        public string Collection { get; set; }

        /// <summary>
        /// The setter is private, so outside code can set LookupType only through the full
        /// constructor. Json.NET still fills it on deserialization because the property carries
        /// JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "lookupType")]
        public string LookupType { get; private set; }

        [JsonProperty(PropertyName = "lookupInternal")]
        public DTOLookupInternal LookupInternal { get; set; }

        [JsonProperty(PropertyName = "canAddNewValues")]
        public bool? CanAddNewValues { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        [JsonProperty(PropertyName = "parentId")]
        public System.Guid? ParentId { get; set; }

    }
}
