using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A vehicle
    /// </summary>
    public partial class DTOInsuranceVehicle
    {
        /// <summary>
        /// Initializes a new instance of the DTOInsuranceVehicle class.
        /// </summary>
        public DTOInsuranceVehicle()
        {
            // CustomInit only has an effect if another part of this partial class implements it;
            // this constructor leaves every property null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOInsuranceVehicle class.
        /// </summary>
        public DTOInsuranceVehicle(string dealershipShortCode = default(string), int? stockNo = default(int?), string make = default(string), string model = default(string), string variant = default(string), int? year = default(int?), int? odometer = default(int?), string registration = default(string), string vin = default(string), double? price = default(double?), string engineType = default(string), string fuelType = default(string), bool? isTurboOrSuperCharged = default(bool?), int? engineSizeCc = default(int?), int? cylinderNumber = default(int?), string transmission = default(string), bool? isFourWheelDriveOrAllWheelDrive = default(bool?), string exteriorColor = default(string), string vehicleOrigin = default(string), bool? hasModifications = default(bool?), string modificationsDescription = default(string), double? modificationsValue = default(double?), bool? hasCertifiedSuspensionModification = default(bool?), bool? hasModifiedAirOrPodFilter = default(bool?), bool? hasIntercoolerUpgradeModification = default(bool?), bool? hasPerformanceEnhancingComputerChipUpgradeModification = default(bool?), bool? hasBlowoffValveModification = default(bool?), bool? hasExhaustWithSensorsAndCatConverterIntactModification = default(bool?), int? totalFinancedAmount = default(int?), string salesPerson = default(string), string salesPersonFirstName = default(string), string salesPersonLastName = default(string), string businessManager = default(string), string businessManagerFirstName = default(string), string businessManagerLastName = default(string), System.Guid? externalSystemId = default(System.Guid?), bool? isDealbuilderOnline = default(bool?), bool? excludeMbiProducts = default(bool?))
        {
            // Every field is nullable and optional, so a vehicle may be sent with any subset
            // filled; nothing here enforces the checks the service may apply to the fields it
            // needs.
            DealershipShortCode = dealershipShortCode;
            StockNo = stockNo;
            Make = make;
            Model = model;
            Variant = variant;
            Year = year;
            Odometer = odometer;
            Registration = registration;
            // Registration and Vin are plain strings with no format or length check on this side.
            Vin = vin;
            // Price is double? while TotalFinancedAmount is int?, so financed amounts with cents
            // are truncated by an explicit cast; for example 15999.99 becomes 15999.
            Price = price;
            EngineType = engineType;
            FuelType = fuelType;
            IsTurboOrSuperCharged = isTurboOrSuperCharged;
            EngineSizeCc = engineSizeCc;
            CylinderNumber = cylinderNumber;
            Transmission = transmission;
            IsFourWheelDriveOrAllWheelDrive = isFourWheelDriveOrAllWheelDrive;
            ExteriorColor = exteriorColor;
            VehicleOrigin = vehicleOrigin;
            // HasModifications is not tied to the specific modification flags or to the
            // description and value; a true flag with every detail left null is accepted here, and
            // so are details with the flag false.
            HasModifications = hasModifications;
            ModificationsDescription = modificationsDescription;
            ModificationsValue = modificationsValue;
            HasCertifiedSuspensionModification = hasCertifiedSuspensionModification;
            HasModifiedAirOrPodFilter = hasModifiedAirOrPodFilter;
            HasIntercoolerUpgradeModification = hasIntercoolerUpgradeModification;
            HasPerformanceEnhancingComputerChipUpgradeModification = hasPerformanceEnhancingComputerChipUpgradeModification;
            HasBlowoffValveModification = hasBlowoffValveModification;
            HasExhaustWithSensorsAndCatConverterIntactModification = hasExhaustWithSensorsAndCatConverterIntactModification;
            // As an int, TotalFinancedAmount holds at most 2,147,483,647; a larger JSON value
            // makes Json.NET throw when it reads the response.
            TotalFinancedAmount = totalFinancedAmount;
            // SalesPerson and BusinessManager are held apart from their first and last name fields
            // and nothing keeps them in step.
            SalesPerson = salesPerson;
            SalesPersonFirstName = salesPersonFirstName;
            SalesPersonLastName = salesPersonLastName;
            BusinessManager = businessManager;
            BusinessManagerFirstName = businessManagerFirstName;
            BusinessManagerLastName = businessManagerLastName;
            ExternalSystemId = externalSystemId;
            IsDealbuilderOnline = isDealbuilderOnline;
            // ExcludeMbiProducts is nullable, so leaving it null differs from sending false; how
            // the service treats null is decided there, not here.
            ExcludeMbiProducts = excludeMbiProducts;
            // CustomInit runs after every assignment, so any defaults it sets replace the passed
            // values.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets dealership shortcode
        /// </summary>
        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }

        /// <summary>
        /// Gets or sets stock number
        /// </summary>
        [JsonProperty(PropertyName = "stockNo")]
        public int? StockNo { get; set; }

        /// <summary>
        /// Gets or sets make
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets model
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets variant
        /// </summary>
        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        /// <summary>
        /// Gets or sets year
        /// </summary>
        [JsonProperty(PropertyName = "year")]
        public int? Year { get; set; }

        /// <summary>
        /// Gets or sets odometer
        /// </summary>
        [JsonProperty(PropertyName = "odometer")]
        public int? Odometer { get; set; }

        /// <summary>
        /// Gets or sets registration
        /// </summary>
        [JsonProperty(PropertyName = "registration")]
        public string Registration { get; set; }

        /// <summary>
        /// Gets or sets vin
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        /// <summary>
        /// Gets or sets price
        /// </summary>
        [JsonProperty(PropertyName = "price")]
        public double? Price { get; set; }

        /// <summary>
        /// Gets or sets engine type
        /// </summary>
        [JsonProperty(PropertyName = "engineType")]
        public string EngineType { get; set; }

        /// <summary>
        /// Gets or sets fuel type
        /// </summary>
        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        /// <summary>
        /// Gets or sets is the motor turbo or supercharged
        /// </summary>
        [JsonProperty(PropertyName = "isTurboOrSuperCharged")]
        public bool? IsTurboOrSuperCharged { get; set; }

        /// <summary>
        /// Gets or sets engine size in cc
        /// </summary>
        [JsonProperty(PropertyName = "engineSizeCc")]
        public int? EngineSizeCc { get; set; }

        /// <summary>
        /// Gets or sets the number of cylinders
        /// </summary>
        [JsonProperty(PropertyName = "cylinderNumber")]
        public int? CylinderNumber { get; set; }

        /// <summary>
        /// Gets or sets transmission
        /// </summary>
        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        /// <summary>
        /// Gets or sets is the car four wheel drive or all wheel drive
        /// </summary>
        [JsonProperty(PropertyName = "isFourWheelDriveOrAllWheelDrive")]
        public bool? IsFourWheelDriveOrAllWheelDrive { get; set; }

        /// <summary>
        /// Gets or sets exterior color
        /// </summary>
        [JsonProperty(PropertyName = "exteriorColor")]
        public string ExteriorColor { get; set; }

        /// <summary>
        /// Gets or sets vehicle origin
        /// </summary>
        [JsonProperty(PropertyName = "vehicleOrigin")]
        public string VehicleOrigin { get; set; }

        /// <summary>
        /// Gets or sets has modifications
        /// </summary>
        [JsonProperty(PropertyName = "hasModifications")]
        public bool? HasModifications { get; set; }

        /// <summary>
        /// Gets or sets modifications description
        /// </summary>
        [JsonProperty(PropertyName = "modificationsDescription")]
        public string ModificationsDescription { get; set; }

        /// <summary>
        /// Gets or sets modifications value
        /// </summary>
        [JsonProperty(PropertyName = "modificationsValue")]
        public double? ModificationsValue { get; set; }

        /// <summary>
        /// Gets or sets has certified suspension modification
        /// </summary>
        [JsonProperty(PropertyName = "hasCertifiedSuspensionModification")]
        public bool? HasCertifiedSuspensionModification { get; set; }

        /// <summary>
        /// Gets or sets has modified air or pod filter
        /// </summary>
        [JsonProperty(PropertyName = "hasModifiedAirOrPodFilter")]
        public bool? HasModifiedAirOrPodFilter { get; set; }

        /// <summary>
        /// Gets or sets has intercooler upgrade modification
        /// </summary>
        [JsonProperty(PropertyName = "hasIntercoolerUpgradeModification")]
        public bool? HasIntercoolerUpgradeModification { get; set; }

        /// <summary>
        /// Gets or sets has performance enhancing computer chip upgrade
        /// modification
        /// </summary>
        [JsonProperty(PropertyName = "hasPerformanceEnhancingComputerChipUpgradeModification")]
        public bool? HasPerformanceEnhancingComputerChipUpgradeModification { get; set; }

        /// <summary>
        /// Gets or sets has blowoff valve modification
        /// </summary>
        [JsonProperty(PropertyName = "hasBlowoffValveModification")]
        public bool? HasBlowoffValveModification { get; set; }

        /// <summary>
        /// Gets or sets has exhaust with sensors and cat converter intact
        /// modification
        /// </summary>
        [JsonProperty(PropertyName = "hasExhaustWithSensorsAndCatConverterIntactModification")]
        public bool? HasExhaustWithSensorsAndCatConverterIntactModification { get; set; }

        /// <summary>
        /// Gets or sets total financed amount for this vehicle
        /// </summary>
        [JsonProperty(PropertyName = "totalFinancedAmount")]
        public int? TotalFinancedAmount { get; set; }

        /// <summary>
        /// Gets or sets sales person
        /// </summary>
        [JsonProperty(PropertyName = "salesPerson")]
        public string SalesPerson { get; set; }

        /// <summary>
        /// Gets or sets first name of the sales person
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonFirstName")]
        public string SalesPersonFirstName { get; set; }

        /// <summary>
        /// Gets or sets last name of the sales person
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonLastName")]
        public string SalesPersonLastName { get; set; }

        /// <summary>
        /// Gets or sets business manager
        /// </summary>
        [JsonProperty(PropertyName = "businessManager")]
        public string BusinessManager { get; set; }

        /// <summary>
        /// Gets or sets first name of the business manager
        /// </summary>
        [JsonProperty(PropertyName = "businessManagerFirstName")]
        public string BusinessManagerFirstName { get; set; }

        /// <summary>
        /// Gets or sets last name of the business manager
        /// </summary>
        [JsonProperty(PropertyName = "businessManagerLastName")]
        public string BusinessManagerLastName { get; set; }

        /// <summary>
        /// Gets or sets external system Id
        /// </summary>
        [JsonProperty(PropertyName = "externalSystemId")]
        public System.Guid? ExternalSystemId { get; set; }

        /// <summary>
        /// Gets or sets is processed with Dealbuilder Online
        /// </summary>
        [JsonProperty(PropertyName = "isDealbuilderOnline")]
        public bool? IsDealbuilderOnline { get; set; }

        /// <summary>
        /// Gets or sets is the MBI products should be excluded
        /// </summary>
        [JsonProperty(PropertyName = "excludeMbiProducts")]
        public bool? ExcludeMbiProducts { get; set; }

    }
}
