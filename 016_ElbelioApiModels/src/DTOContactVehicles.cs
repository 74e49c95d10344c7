using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// Holds the vehicles linked to one contact, split into sold and purchased lists. Either list
    /// is null when it is not supplied, not an empty list.
    /// </summary>
    public class DTOContactVehicles
    {
        /// <summary>
        /// Initializes a new instance of the DTOContactVehicles class.
        /// </summary>
        public DTOContactVehicles()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOContactVehicles class.
        /// </summary>
        public DTOContactVehicles(IList<DTOVehicleResultLight> soldVehicles = default(IList<DTOVehicleResultLight>), IList<DTOVehicleResultLight> purchasedVehicles = default(IList<DTOVehicleResultLight>))
        {
            SoldVehicles = soldVehicles;
            PurchasedVehicles = purchasedVehicles;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "soldVehicles")]
        public IList<DTOVehicleResultLight> SoldVehicles { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "purchasedVehicles")]
        public IList<DTOVehicleResultLight> PurchasedVehicles { get; set; }
    }
}
