using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Details of the device and app making a request, together with the user. DeviceInfo and User
    /// are references to nested objects and may be null.
    /// </summary>
    public class DTODeviceDetails
    {
        /// <summary>
        /// Initializes a new instance of the DTODeviceDetails class.
        /// </summary>
        public DTODeviceDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODeviceDetails class.
        /// </summary>
        public DTODeviceDetails(string version = default(string), string username = default(string), string customerNumber = default(string), DTODeviceInfo deviceInfo = default(DTODeviceInfo), DTOUser user = default(DTOUser))
        {
            // Version, Username and CustomerNumber are free strings that are copied with no
            // checks.
            Version = version;
            Username = username;
            CustomerNumber = customerNumber;
            DeviceInfo = deviceInfo;
            User = user;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "version")]
        public string Version { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "username")]
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "customerNumber")]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "deviceInfo")]
        public DTODeviceInfo DeviceInfo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "user")]
        public DTOUser User { get; set; }
    }
}
