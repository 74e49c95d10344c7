namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Lock state. Locked is nullable, so a missing field gives null, which should not be read as
    /// unlocked.
    /// </summary>
    public class DTOVehicleLockStatus
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleLockStatus class.
        /// </summary>
        public DTOVehicleLockStatus()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleLockStatus class.
        /// </summary>
        public DTOVehicleLockStatus(bool? locked = default(bool?), string lockdownCondition = default(string))
        {
            Locked = locked;
            LockdownCondition = lockdownCondition;
        }

        [JsonProperty(PropertyName = "locked")]
        public bool? Locked { get; set; }

        /// <summary>
        /// Free text with no fixed set of values here, and it may be null.
        /// </summary>
        [JsonProperty(PropertyName = "lockdownCondition")]
        public string LockdownCondition { get; set; }

    }
}
