/*
 * Holds the shared fields of a vehicle check as JSON data through Newtonsoft.Json: a reference, a
 * PlateVin string, a service date, and the service type both as a code and as a display name.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using Newtonsoft.Json.Converters;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    public class DTOVehicleCheckBase
    {
        public DTOVehicleCheckBase() { }

        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="reference")]
        public string Reference { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="plateVin")]
        public string PlateVin { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="serviceDate")]
        public DateTime? ServiceDate { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="serviceType")]
        public string ServiceType { get; set; }
        /// <summary>
        /// A property
        /// </summary>
        [JsonProperty(PropertyName="serviceTypeDisplayName")]
        public string ServiceTypeDisplayName { get; set; }
        /// <summary>
        /// ServiceType and ServiceTypeDisplayName are separate arguments, so nothing derives the
        /// display name from the type; passing only serviceType leaves ServiceTypeDisplayName null.
        /// </summary>
        public DTOVehicleCheckBase(string reference = default(string), string plateVin = default(string), DateTime? serviceDate = default(DateTime?), string serviceType = default(string), string serviceTypeDisplayName = default(string))
        {
            Reference = reference;
            PlateVin = plateVin;
            // ServiceDate is a DateTime?, so a missing "serviceDate" key gives null rather than
            // DateTime.MinValue.
            ServiceDate = serviceDate;
            ServiceType = serviceType;
            ServiceTypeDisplayName = serviceTypeDisplayName;
        }
    }
}
