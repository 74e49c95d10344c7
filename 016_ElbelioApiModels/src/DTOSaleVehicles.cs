/*
 * Groups the vehicle lines of one sale for JSON exchange. It is keyed by sale id and number, with
 * sold and purchased vehicles held in two separate lists of DTOSaleVehicle.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class DTOSaleVehicles
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicles class.
        /// </summary>
        public DTOSaleVehicles()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicles class.
        /// </summary>
        public DTOSaleVehicles(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), IList<DTOSaleVehicle> vehiclesSold = default(IList<DTOSaleVehicle>), IList<DTOSaleVehicle> vehiclesPurchased = default(IList<DTOSaleVehicle>))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            VehiclesSold = vehiclesSold;
            VehiclesPurchased = vehiclesPurchased;
        }

        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Either list is null when the JSON omits it or the constructor default is used, so code
        /// that iterates it has to check for null first.
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesSold")]
        public IList<DTOSaleVehicle> VehiclesSold { get; set; }

        [JsonProperty(PropertyName = "vehiclesPurchased")]
        public IList<DTOSaleVehicle> VehiclesPurchased { get; set; }

    }
}
