/*
 * Carries one shortlist entry that links a vehicle id and a user id, with free-text notes and a
 * deleted flag, mapped to fixed JSON keys.
 */
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOWholesaleAccountVehicleShortlist
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOWholesaleAccountVehicleShortlist class.
        /// </summary>
        public DTOWholesaleAccountVehicleShortlist() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOWholesaleAccountVehicleShortlist class.
        /// </summary>
        public DTOWholesaleAccountVehicleShortlist(int? vehicleId = default(int?), int? userId = default(int?), string notes = default(string), bool? isDeleted = default(bool?))
        {
            VehicleId = vehicleId;
            UserId = userId;
            Notes = notes;
            IsDeleted = isDeleted;
        }

        /// <summary>
        /// VehicleId is an int? here, whereas DTOVehicleSale and DTOVehicleSummary use a Guid?
        /// under the same key, so values cannot be copied between them without a mapping.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public int? VehicleId { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public int? UserId { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// As a bool?, IsDeleted has three states; test == true to select deleted entries.
        /// </summary>
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }
    }
}
