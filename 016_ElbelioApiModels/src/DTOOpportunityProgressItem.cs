namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOOpportunityProgressItem
    {
        /// <summary>
        /// Initializes a new instance of the DTOOpportunityProgressItem class.
        /// </summary>
        public DTOOpportunityProgressItem() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityProgressItem class.
        /// </summary>

        public DTOOpportunityProgressItem(System.Nullable<int> code = default(System.Nullable<int>), string caption = default(string), System.Nullable<bool> completed = default(System.Nullable<bool>))
        {
            // Code is nullable, so an item with no code deserializes with Code null rather than 0.
            Code = code;
            Caption = caption;
            Completed = completed;
        }

        [JsonProperty(PropertyName = "code")]
        public System.Nullable<int> Code { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Completed is nullable: null means not reported, which differs from false.
        /// </summary>
        [JsonProperty(PropertyName = "completed")]
        public System.Nullable<bool> Completed { get; set; }

    }
}
