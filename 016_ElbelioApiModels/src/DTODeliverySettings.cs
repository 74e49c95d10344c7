using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// DTODeliverySettings
    /// </summary>
    public class DTODeliverySettings
    {
        /// <summary>
        /// Initializes a new instance of the DTODeliverySettings class.
        /// </summary>
        public DTODeliverySettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTODeliverySettings class.
        /// </summary>
        /// <param name="isDeliveryEnabled">Flag to determine if delivery
        /// is enabled.</param>
        /// <param name="showPricing">Flag to indicate if delivery pricing
        /// needs to be shown.</param>
        /// <param name="deliveryFromLocation">Store location.</param>
        /// <param name="defaultToLocationId">Default delivery location (Home
        /// suburb of user).</param>
        /// <param name="locations">List of all delivery locations.</param>
        public DTODeliverySettings(bool? isDeliveryEnabled = default(bool?), bool? showPricing = default(bool?), DTODeliveryLocation deliveryFromLocation = default(DTODeliveryLocation), int? defaultToLocationId = default(int?), IList<DTODeliveryLocation> locations = default(IList<DTODeliveryLocation>))
        {
            // Delivery options for a store. DeliveryFromLocation is the store's own location, and
            // Locations lists the places that can be delivered to.
            IsDeliveryEnabled = isDeliveryEnabled;
            // ShowPricing is separate from IsDeliveryEnabled, so delivery can be switched on while
            // its prices stay hidden.
            ShowPricing = showPricing;
            DeliveryFromLocation = deliveryFromLocation;
            // DefaultToLocationId stores only an id. Nothing here checks that it matches an entry
            // in Locations, so a lookup must handle the case where there is no match.
            DefaultToLocationId = defaultToLocationId;
            Locations = locations;
        }

        /// <summary>
        /// Gets or sets flag to determine if delivery is enabled.
        /// </summary>
        [JsonProperty(PropertyName = "isDeliveryEnabled")]
        public bool? IsDeliveryEnabled { get; set; }

        /// <summary>
        /// Gets or sets flag to indicate if delivery pricing needs to be
        /// shown.
        /// </summary>
        [JsonProperty(PropertyName = "showPricing")]
        public bool? ShowPricing { get; set; }

        /// <summary>
        /// Gets or sets store location.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryFromLocation")]
        public DTODeliveryLocation DeliveryFromLocation { get; set; }

        /// <summary>
        /// Gets or sets default delivery location (Home suburb of user).
        /// </summary>
        [JsonProperty(PropertyName = "defaultToLocationId")]
        public int? DefaultToLocationId { get; set; }

        /// <summary>
        /// Gets or sets list of all delivery locations.
        /// </summary>
        [JsonProperty(PropertyName = "locations")]
        public IList<DTODeliveryLocation> Locations { get; set; }
    }
}
