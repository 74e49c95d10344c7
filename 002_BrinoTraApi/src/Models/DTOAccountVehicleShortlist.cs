/*
 * Links one vehicle to one account, with free-text notes and a deleted flag, exchanged as JSON
 * under camelCase names. IsDeleted is only a value carried in the body; nothing in this class
 * removes or hides an entry when it is true.
 */
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOAccountVehicleShortlist
    {
        public DTOAccountVehicleShortlist()
        {
        }
        public DTOAccountVehicleShortlist(int? vehicleId = null, int? accountId = null, string notes = null, bool? isDeleted = null)
        {
            VehicleId = vehicleId;
            AccountId = accountId;
            Notes = notes;
            IsDeleted = isDeleted;
        }
        [JsonProperty(PropertyName = "vehicleId")]
        public int? VehicleId { get; set; }
        [JsonProperty(PropertyName = "accountId")]
        public int? AccountId { get; set; }
        [JsonProperty(PropertyName = "notes")]
        public string Notes { get; set; }
        [JsonProperty(PropertyName = "isDeleted")]
        public bool? IsDeleted { get; set; }
    }
}
