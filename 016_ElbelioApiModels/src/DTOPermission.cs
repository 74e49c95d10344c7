namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    
    public partial class DTOPermission
    {
        /// <summary>
        /// Initializes a new instance of the DTOPermission class.
        /// </summary>
        public DTOPermission()
        {
            // CustomInit is removed by the compiler when no other part of this partial class
            // implements it.
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOPermission class.
        /// </summary>
        public DTOPermission(string permission = default(string), bool? active = default(bool?), System.Collections.Generic.IList<DTOPermission> childPermissions = default(System.Collections.Generic.IList<DTOPermission>))
        {
            Permission = permission;
            Active = active;
            // The tree is recursive: each child is itself a DTOPermission. The list is stored as
            // given, and null means the payload had no children field.
            ChildPermissions = childPermissions;
            // CustomInit runs after the assignments so it can override them.
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        /// <summary>
        /// Gets or sets permission.
        /// </summary>
        [JsonProperty(PropertyName = "permission")]
        public string Permission { get; set; }
    
        /// <summary>
        /// Gets or sets active.
        /// </summary>
        [JsonProperty(PropertyName = "active")]
        public bool? Active { get; set; }
    
        /// <summary>
        /// Gets or sets childPermissions.
        /// </summary>
        [JsonProperty(PropertyName = "childPermissions")]
        public System.Collections.Generic.IList<DTOPermission> ChildPermissions { get; set; }
    }
}
