using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Shortlist details for a particular vehicle and account
    /// </summary>
    public class DTOAccountVehicleShortlist
    {
        /// <summary>
        /// Initializes a new instance of the DTOAccountVehicleShortlist class.
        /// </summary>
        public DTOAccountVehicleShortlist()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOAccountVehicleShortlist class.
        /// </summary>
        public DTOAccountVehicleShortlist(int? vehicleId = default(int?), int? accountId = default(int?), string notes = default(string), bool? isDeleted = default(bool?))
        {
            // All members are nullable, so a partial payload deserializes without error and leaves
            // the missing members null.
            VehicleId = vehicleId;
            AccountId = accountId;
            Notes = notes;
            // IsDeleted set to true marks the vehicle as removed from the account's shortlist. A
            // null value is distinct from false and means the flag was not sent.
            IsDeleted = isDeleted;
        }

        /// <summary>
        /// The vehicle id that is uniquely identified
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public int? VehicleId { get; set; }

        /// <summary>
        /// The account id of the user adding this vehicle to the shortlist
        /// </summary>
        [JsonProperty(PropertyName = "accountId")]
        public int? AccountId { get; set; }

        /// <summary>
        /// The notes added to the vehicle for the shortlist
        /// </summary>
        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Flag set to true if the vehicle should be removed from the
        /// account shortlist
        /// </summary>
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }

    }
}
