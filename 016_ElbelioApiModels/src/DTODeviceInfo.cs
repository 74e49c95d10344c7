using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Description of the client device. Every field is an unchecked string or a nullable bool.
    /// </summary>
    public class DTODeviceInfo
    {
        /// <summary>
        /// Initializes a new instance of the DTODeviceInfo class.
        /// </summary>
        public DTODeviceInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODeviceInfo class.
        /// </summary>
        public DTODeviceInfo(string model = default(string), string platform = default(string), string appVersion = default(string), string appBuild = default(string), string appId = default(string), string appName = default(string), string operatingSystem = default(string), string osVersion = default(string), string manufacturer = default(string), bool? isVirtual = default(bool?), string uuid = default(string))
        {
            // All eleven fields are copied in the order of the constructor parameters. Any new
            // field needs a parameter, an assignment and a JsonProperty name.
            Model = model;
            Platform = platform;
            AppVersion = appVersion;
            AppBuild = appBuild;
            AppId = appId;
            AppName = appName;
            OperatingSystem = operatingSystem;
            OsVersion = osVersion;
            Manufacturer = manufacturer;
            // IsVirtual is a nullable bool, so a missing value reads as null, not false.
            IsVirtual = isVirtual;
            // Uuid is kept as a string, not a Guid, so it is never parsed or checked for format.
            Uuid = uuid;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "appVersion")]
        public string AppVersion { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "appBuild")]
        public string AppBuild { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "appId")]
        public string AppId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "appName")]
        public string AppName { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "operatingSystem")]
        public string OperatingSystem { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "osVersion")]
        public string OsVersion { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isVirtual")]
        public bool? IsVirtual { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "uuid")]
        public string Uuid { get; set; }
    }
}
