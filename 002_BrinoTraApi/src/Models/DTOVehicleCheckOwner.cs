/*
 * Holds an owner name, an ownership date and a history string, each mapped to a camel-case JSON
 * name and left null unless set.
 */
using System;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckOwner
    {
        public DTOVehicleCheckOwner() { }

        public DTOVehicleCheckOwner(string currentOwnerName = null, DateTime? ownedSince = null, string ownerHistory = null)
        {
            this.CurrentOwnerName = currentOwnerName;
            this.OwnedSince = ownedSince;
            this.OwnerHistory = ownerHistory;
        }

        [JsonProperty(PropertyName = "currentOwnerName")]
        public string CurrentOwnerName { get; set; }

        /// <summary>
        /// A missing date stays null rather than DateTime.MinValue. Its JSON text form follows the
        /// serializer's date settings, which is ISO 8601 by default in Json.NET.
        /// </summary>
        [JsonProperty(PropertyName = "ownedSince")]
        public DateTime? OwnedSince { get; set; }

        [JsonProperty(PropertyName = "ownerHistory")]
        public string OwnerHistory { get; set; }
    }
}
