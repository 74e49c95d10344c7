/*
 * Groups a vehicle's activity list with the vehicle's id and class for JSON exchange through
 * Newtonsoft.Json; the activities arrive as a list of DTOOpportunityActivityResult under the
 * "activities" key.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOVehicleActivities
    {
        public DTOVehicleActivities() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleId")]
        public Guid? VehicleId { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleClass")]
        public string VehicleClass { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="activities")]
        public IList<DTOOpportunityActivityResult> Activities { get; set; }
        /// <summary>
        /// The list is stored as passed, not copied. When the JSON has no "activities" key the list
        /// stays null rather than empty, so iterate only after a null check.
        /// </summary>
        public DTOVehicleActivities(Guid? vehicleId = default(Guid?), string vehicleClass = default(string), IList<DTOOpportunityActivityResult> activities = default(IList<DTOOpportunityActivityResult>))
        {
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            Activities = activities;
        }
    }
}
