using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Mirrors the lookup fields of DTOLookupExternal and adds an int? Member. The Collection, Id,
    /// Caption and ParentId keys are the same strings, so one JSON shape can feed either class.
    /// </summary>
    public class DTOLookupInternal
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOLookupInternal() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOLookupInternal(int? member = null , string collection = null , string lookupType = null , System.Guid? id = null , string caption = null , System.Guid? parentId = null )
        {
            
            Member = member;
            
            Collection = collection;
            
            LookupType = lookupType;
            
            Id = id;
            
            Caption = caption;
            
            ParentId = parentId;
            
        }

        /// <summary>
        /// Member is int?, so an absent key gives null rather than 0.
        /// </summary>
        [JsonProperty(PropertyName = "member")]
        public int? Member { get; set; }

        [JsonProperty(PropertyName = "collection")]
        public string Collection { get; set; }

        /// <summary>
        /// Only the constructor or Json.NET, through the JsonProperty attribute, can assign this
        /// private setter.
        /// </summary>
        [JsonProperty(PropertyName = "lookupType")]
        public string LookupType { get; private set; }

        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        [JsonProperty(PropertyName = "parentId")]
        public System.Guid? ParentId { get; set; }

    }
}
