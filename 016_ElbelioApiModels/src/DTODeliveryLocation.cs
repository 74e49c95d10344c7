using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Delivery
    /// </summary>
    public class DTODeliveryLocation
    {
        /// <summary>
        /// Initializes a new instance of the DTODeliveryLocation class.
        /// </summary>
        public DTODeliveryLocation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODeliveryLocation class.
        /// </summary>
        /// <param name="locationId">The ID of the delivery
        /// location.</param>
        /// <param name="name">The name of the delivery
        /// location.</param>
        /// <param name="price">The cost of delivery.</param>
        public DTODeliveryLocation(int? locationId = default(int?), string name = default(string), double? price = default(double?))
        {
            // Delivery destination and its cost. LocationId is an int and links to
            // DTODeliverySettings.DefaultToLocationId.
            LocationId = locationId;
            Name = name;
            // Price is a double, so sums of prices can pick up rounding errors. Null means the
            // price is unknown, not free.
            Price = price;
        }

        /// <summary>
        /// Gets or sets the ID of the delivery location.
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public int? LocationId { get; set; }

        /// <summary>
        /// Gets or sets the name of the delivery location.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the cost of delivery.
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }
    }
}
