/*
 * Holds the current owner of a vehicle as read from JSON: a name, the date ownership began, and an
 * owner history kept as a single string rather than a list.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOVehicleCheckSummaryOwner
    {
        public DTOVehicleCheckSummaryOwner()
        {
        }

        public DTOVehicleCheckSummaryOwner(string currentOwnerName = default(string), DateTime? ownedSince = default(DateTime?), string ownerHistory = default(string))
        {
            CurrentOwnerName = currentOwnerName;
            OwnedSince = ownedSince;
            OwnerHistory = ownerHistory;
        }

        [JsonProperty(PropertyName = "currentOwnerName")]
        public string CurrentOwnerName { get; set; }

        /// <summary>
        /// OwnedSince is null when its key is absent, so any length-of-ownership sum must check it
        /// first.
        /// </summary>
        [JsonProperty(PropertyName = "ownedSince")]
        public DateTime? OwnedSince { get; set; }

        [JsonProperty(PropertyName = "ownerHistory")]
        public string OwnerHistory { get; set; }
    }
}
