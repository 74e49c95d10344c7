namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOContactOpportunities
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactOpportunities class.
        /// </summary>
        public DTOContactOpportunities()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactOpportunities class.
        /// </summary>
        public DTOContactOpportunities(System.Collections.Generic.IList<DTOOpportunityActivity> activities = default(System.Collections.Generic.IList<DTOOpportunityActivity>))
        {
            // The caller's list is stored by reference, not copied; null means no activities were
            // supplied, which serializes differently from an empty list.
            Activities = activities;
            // CustomInit runs after the assignment so it can set a default for Activities.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "activities")]
        public System.Collections.Generic.IList<DTOOpportunityActivity> Activities { get; set; }

    }
}
