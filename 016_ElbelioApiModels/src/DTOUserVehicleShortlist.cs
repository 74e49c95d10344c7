/*
 * Links a vehicle to a user with a note and a deletion flag, as JSON data through Newtonsoft.Json;
 * unlike the Guid ids elsewhere, both ids here are nullable ints.
 */
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOUserVehicleShortlist
    {
        public DTOUserVehicleShortlist() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="vehicleID")]
        public int? VehicleID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="userID")]
        public int? UserID { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="notes")]
        public string Notes { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="isDeleted")]
        public bool? IsDeleted { get; set; }
        /// <summary>
        /// Absent arguments stay null, so an IsDeleted of null is distinct from false. For example,
        /// deserializing {"vehicleID": 5} gives VehicleID 5 and leaves UserID, Notes and IsDeleted
        /// null.
        /// </summary>
        public DTOUserVehicleShortlist(int? vehicleID = default(int?), int? userID = default(int?), string notes = default(string), bool? isDeleted = default(bool?))
        {
            VehicleID = vehicleID;
            UserID = userID;
            Notes = notes;
            IsDeleted = isDeleted;
        }
    }
}
