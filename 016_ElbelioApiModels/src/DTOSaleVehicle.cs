/*
 * Carries one vehicle line of a sale as JSON: identifiers that link it to a sale and a vehicle, a
 * sale price and one fee, each with its own tax rate, tax status and tax amount, alternative model
 * and variant text, a flag, and nested tax-status and vehicle-summary objects. Newtonsoft.Json
 * maps each property to the camelCase name in its JsonProperty attribute and fills new instances
 * through the empty constructor when reading. The all-arguments constructor builds a complete
 * instance in one call. No value is checked or derived here, so each field holds exactly what was
 * set or parsed, and any member left out stays null.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOSaleVehicle
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicle class.
        /// </summary>
        public DTOSaleVehicle()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleVehicle class.
        /// </summary>
        public DTOSaleVehicle(System.Guid? saleVehicleId = default(System.Guid?), System.Guid? saleId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), string saleVehicleType = default(string), double? salePriceAmount = default(double?), string salePriceTaxStatusEnum = default(string), double? salePriceTaxRate = default(double?), double? salePriceTaxAmount = default(double?), double? fee1Amount = default(double?), double? fee1TaxRate = default(double?), string fee1TaxStatusEnum = default(string), double? fee1TaxAmount = default(double?), string altModel = default(string), string altVariant = default(string), bool? disableAmpdCorrespond = default(bool?), DTOTaxStatus salePriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus fee1TaxStatus = default(DTOTaxStatus), DTOVehicleSummary vehicle = default(DTOVehicleSummary))
        {
            // Every parameter defaults to null, so a call such as new DTOSaleVehicle(saleId: id)
            // sets only SaleId and leaves the other seventeen properties null.
            SaleVehicleId = saleVehicleId;
            SaleId = saleId;
            VehicleId = vehicleId;
            SaleVehicleType = saleVehicleType;
            SalePriceAmount = salePriceAmount;
            SalePriceTaxStatusEnum = salePriceTaxStatusEnum;
            SalePriceTaxRate = salePriceTaxRate;
            SalePriceTaxAmount = salePriceTaxAmount;
            Fee1Amount = fee1Amount;
            Fee1TaxRate = fee1TaxRate;
            Fee1TaxStatusEnum = fee1TaxStatusEnum;
            Fee1TaxAmount = fee1TaxAmount;
            AltModel = altModel;
            AltVariant = altVariant;
            DisableAmpdCorrespond = disableAmpdCorrespond;
            SalePriceTaxStatus = salePriceTaxStatus;
            Fee1TaxStatus = fee1TaxStatus;
            Vehicle = vehicle;
        }

        [JsonProperty(PropertyName = "saleVehicleId")]
        public System.Guid? SaleVehicleId { get; set; }

        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "saleVehicleType")]
        public string SaleVehicleType { get; set; }

        /// <summary>
        /// Amounts are doubles, so decimal arithmetic is not exact: 0.1 + 0.2, for example, gives
        /// 0.30000000000000004.
        /// </summary>
        [JsonProperty(PropertyName = "salePriceAmount")]
        public double? SalePriceAmount { get; set; }

        /// <summary>
        /// This string and the SalePriceTaxStatus object below are separate properties. Nothing
        /// here keeps them consistent, so code that changes one must set the other itself.
        /// </summary>
        [JsonProperty(PropertyName = "salePriceTaxStatusEnum")]
        public string SalePriceTaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "salePriceTaxRate")]
        public double? SalePriceTaxRate { get; set; }

        /// <summary>
        /// Not computed from SalePriceAmount and SalePriceTaxRate; it holds whatever the sender
        /// supplied, or null.
        /// </summary>
        [JsonProperty(PropertyName = "salePriceTaxAmount")]
        public double? SalePriceTaxAmount { get; set; }

        [JsonProperty(PropertyName = "fee1Amount")]
        public double? Fee1Amount { get; set; }

        [JsonProperty(PropertyName = "fee1TaxRate")]
        public double? Fee1TaxRate { get; set; }

        [JsonProperty(PropertyName = "fee1TaxStatusEnum")]
        public string Fee1TaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "fee1TaxAmount")]
        public double? Fee1TaxAmount { get; set; }

        [JsonProperty(PropertyName = "altModel")]
        public string AltModel { get; set; }

        [JsonProperty(PropertyName = "altVariant")]
        public string AltVariant { get; set; }

        /// <summary>
        /// Because this is a nullable bool, an absent JSON field leaves it null, which is distinct
        /// from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "disableAmpdCorrespond")]
        public bool? DisableAmpdCorrespond { get; set; }

        [JsonProperty(PropertyName = "salePriceTaxStatus")]
        public DTOTaxStatus SalePriceTaxStatus { get; set; }

        [JsonProperty(PropertyName = "fee1TaxStatus")]
        public DTOTaxStatus Fee1TaxStatus { get; set; }

        /// <summary>
        /// The nested summary exists alongside VehicleId and is not filled from it.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleSummary Vehicle { get; set; }

    }
}
