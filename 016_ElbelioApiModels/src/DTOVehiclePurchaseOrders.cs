/*
 * Groups a vehicle's purchase orders for JSON exchange through Newtonsoft.Json: a nullable vehicle
 * id and class together with a list of DTOPurchaseOrderResult. The constructor stores the given
 * list reference without copying it, and an omitted list leaves PurchaseOrders null rather than
 * empty.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOVehiclePurchaseOrders
    {
        public DTOVehiclePurchaseOrders()
        {
        }

        public DTOVehiclePurchaseOrders(Guid? vehicleId = default(Guid?), string vehicleClass = default(string), IList<DTOPurchaseOrderResult> purchaseOrders = default(IList<DTOPurchaseOrderResult>))
        {
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            PurchaseOrders = purchaseOrders;
        }

        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        [JsonProperty(PropertyName = "purchaseOrders")]
        public IList<DTOPurchaseOrderResult> PurchaseOrders { get; set; }
    }
}
