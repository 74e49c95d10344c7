/*
 * Holds one vehicle's writeback figures within a sale as JSON: identifiers for the sale-vehicle
 * line and the vehicle, a balance, and an amount with its tax rate and tax amount. The tax status
 * is given both as a string and as a nested object, and a vehicle summary is included. Properties
 * map to the camelCase JSON names in their attributes. No value is checked or derived, so unset
 * members stay null.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOSaleVehicleWriteback
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicleWriteback class.
        /// </summary>
        public DTOSaleVehicleWriteback()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicleWriteback class.
        /// </summary>
        public DTOSaleVehicleWriteback(System.Guid? saleVehicleId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), double? writebackBalanceAmount = default(double?), string writebackTaxStatusEnum = default(string), double? writebackTaxRate = default(double?), double? writebackAmount = default(double?), double? writebackTaxAmount = default(double?), DTOTaxStatus writebackTaxStatus = default(DTOTaxStatus), DTOVehicleSummary vehicle = default(DTOVehicleSummary))
        {
            SaleVehicleId = saleVehicleId;
            VehicleId = vehicleId;
            // WritebackBalanceAmount, WritebackAmount and WritebackTaxAmount are stored
            // independently; no arithmetic links them here.
            WritebackBalanceAmount = writebackBalanceAmount;
            WritebackTaxStatusEnum = writebackTaxStatusEnum;
            WritebackTaxRate = writebackTaxRate;
            WritebackAmount = writebackAmount;
            WritebackTaxAmount = writebackTaxAmount;
            WritebackTaxStatus = writebackTaxStatus;
            Vehicle = vehicle;
        }

        [JsonProperty(PropertyName = "saleVehicleId")]
        public System.Guid? SaleVehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "writebackBalanceAmount")]
        public double? WritebackBalanceAmount { get; set; }

        /// <summary>
        /// Paired with the WritebackTaxStatus object below; setting one does not update the other.
        /// </summary>
        [JsonProperty(PropertyName = "writebackTaxStatusEnum")]
        public string WritebackTaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "writebackTaxRate")]
        public double? WritebackTaxRate { get; set; }

        [JsonProperty(PropertyName = "writebackAmount")]
        public double? WritebackAmount { get; set; }

        [JsonProperty(PropertyName = "writebackTaxAmount")]
        public double? WritebackTaxAmount { get; set; }

        [JsonProperty(PropertyName = "writebackTaxStatus")]
        public DTOTaxStatus WritebackTaxStatus { get; set; }

        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleSummary Vehicle { get; set; }

    }
}
