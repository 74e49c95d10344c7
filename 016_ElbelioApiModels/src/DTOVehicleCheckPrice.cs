/*
 * Holds one priced service option as read from or written to JSON by Newtonsoft.Json, with each
 * property bound to the camelCase key in its JsonProperty attribute.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTOVehicleCheckPrice
    {
        public DTOVehicleCheckPrice()
        {
        }

        public DTOVehicleCheckPrice(int? serviceTypeEnum = default(int?), string serviceType = default(string), string name = default(string), string description = default(string), double? price = default(double?))
        {
            ServiceTypeEnum = serviceTypeEnum;
            ServiceType = serviceType;
            Name = name;
            Description = description;
            Price = price;
        }

        /// <summary>
        /// ServiceTypeEnum and ServiceType come from separate JSON keys, so nothing here keeps the
        /// number and the text in agreement, and either may be null on its own.
        /// </summary>
        [JsonProperty(PropertyName = "serviceTypeEnum")]
        public int? ServiceTypeEnum { get; set; }

        [JsonProperty(PropertyName = "serviceType")]
        public string ServiceType { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Price is a nullable double, so a missing price stays null rather than 0, and sums can
        /// show binary rounding, such as 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }
    }
}
