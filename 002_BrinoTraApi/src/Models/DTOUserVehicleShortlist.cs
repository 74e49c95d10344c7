using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// A user's shortlisted vehicle, keyed by vehicle and user IDs, each null when the service
    /// omits it.
    /// </summary>
    public class DTOUserVehicleShortlist
    {
        /// <summary>
        /// Initializes a new instance of the DTOUserVehicleShortlist class.
        /// </summary>
        public DTOUserVehicleShortlist() { }

        /// <summary>
        /// Initializes a new instance of the DTOUserVehicleShortlist class.
        /// </summary>
        public DTOUserVehicleShortlist(int? vehicleID = null, int? userID = null, string notes = null, bool? isDeleted = null)
        {
            VehicleID = vehicleID;
            UserID = userID;
            Notes = notes;
            IsDeleted = isDeleted;
        }

        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        [JsonProperty(PropertyName = "userID")]
        public int? UserID { get; set; }

        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }

        /// <summary>
        /// Null means the service sent no flag, which is not the same as false.
        /// </summary>
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }

    }
}
