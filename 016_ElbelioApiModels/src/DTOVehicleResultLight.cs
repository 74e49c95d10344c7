using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    public partial class DTOVehicleResultLight
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleResultLight"/> class.
        /// </summary>
        public DTOVehicleResultLight()
        {
            // This is the constructor Newtonsoft.Json uses. Fields missing from the JSON keep
            // their null defaults, because every property is nullable or a reference type.
            customInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleResultLight"/> class.
        /// </summary>
        public DTOVehicleResultLight(bool? isSpecial = default(bool?), double? effectivePriceAmount = default(double?), double? retailPriceAmount = default(double?), double? specialPriceAmount = default(double?), double? wholesalePriceAmount = default(double?), double? orcPriceAmount = default(double?), string effectivePriceTaxStatusEnum = default(string), string retailPriceTaxStatusEnum = default(string), string specialPriceTaxStatusEnum = default(string), string orcPriceTaxStatusEnum = default(string), string wholesalePriceTaxStatusEnum = default(string), int? opportunityCount = default(int?), DTOTaxStatus effectivePriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus retailPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus specialPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus wholesalePriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus orcPriceTaxStatus = default(DTOTaxStatus), string vinChassisShortCaption = default(string), Guid? vehicleId = default(Guid?), string vehicleClass = default(string), int? stockNo = default(int?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), string yearManuModelCaption = default(string), string manuModelCaption = default(string), string companyCode = default(string), Guid? dealershipId = default(Guid?), string regNo = default(string), string fuelTypeCaption = default(string), string fuelTypeCode = default(string), string fuelTypeParent = default(string), string extColorCaption = default(string), string intColorCaption = default(string), string vin = default(string), string chassisNo = default(string), string odometerCaption = default(string), string transmissionCaption = default(string), string transmissionCode = default(string), string transmissionParent = default(string), string engineSizeCaption = default(string), string vehicleStatusCaption = default(string), int? vehicleStatusElapsedDays = default(int?), string vehicleStatusDisplay = default(string), Guid? vehicleStatusId = default(Guid?), DTOLookupInternal vehicleStatus = default(DTOLookupInternal), string vehicleStatusDesc = default(string), Guid? vehicleStatusSupId = default(Guid?), string vehicleStatusSupCaption = default(string), Guid? vehicleThumbnailId = default(Guid?), DateTime? vehicleThumbnailModified = default(DateTime?), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string))
        {
            // As in the full listing, all arguments are optional and stored unchecked. A null here
            // means either "not sent" or "explicitly null", and nothing here tells the two apart.
            IsSpecial = isSpecial;
            // EffectivePriceAmount is stored as given and is not derived from the retail, special,
            // wholesale or orc amounts in this class. Changing one of those later does not update
            // it.
            EffectivePriceAmount = effectivePriceAmount;
            RetailPriceAmount = retailPriceAmount;
            SpecialPriceAmount = specialPriceAmount;
            WholesalePriceAmount = wholesalePriceAmount;
            OrcPriceAmount = orcPriceAmount;
            // Each tax status comes in two forms: a string field ending in Enum and a DTOTaxStatus
            // object. They are separate JSON fields, and nothing keeps a string and its object in
            // agreement.
            EffectivePriceTaxStatusEnum = effectivePriceTaxStatusEnum;
            RetailPriceTaxStatusEnum = retailPriceTaxStatusEnum;
            SpecialPriceTaxStatusEnum = specialPriceTaxStatusEnum;
            OrcPriceTaxStatusEnum = orcPriceTaxStatusEnum;
            WholesalePriceTaxStatusEnum = wholesalePriceTaxStatusEnum;
            OpportunityCount = opportunityCount;
            // The DTOTaxStatus values are stored as references, not copies. Changing one through
            // this instance also changes it for anyone else holding the same object.
            EffectivePriceTaxStatus = effectivePriceTaxStatus;
            RetailPriceTaxStatus = retailPriceTaxStatus;
            SpecialPriceTaxStatus = specialPriceTaxStatus;
            WholesalePriceTaxStatus = wholesalePriceTaxStatus;
            OrcPriceTaxStatus = orcPriceTaxStatus;
            // VinChassisShortCaption has a private setter, so only this constructor and
            // Newtonsoft.Json can set it. The JsonProperty attribute lets the serializer reach the
            // non-public setter.
            VinChassisShortCaption = vinChassisShortCaption;
            // The identifiers here are Guids, while DTOVehicleResult uses ints for its vehicle and
            // dealership ids. Values cannot be passed directly between the two classes.
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            // StockNo is a nullable int, so a stock number beyond int's range, or one given as
            // text, will not fit.
            StockNo = stockNo;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            YearManuModelCaption = yearManuModelCaption;
            ManuModelCaption = manuModelCaption;
            CompanyCode = companyCode;
            DealershipId = dealershipId;
            RegNo = regNo;
            FuelTypeCaption = fuelTypeCaption;
            FuelTypeCode = fuelTypeCode;
            FuelTypeParent = fuelTypeParent;
            ExtColorCaption = extColorCaption;
            IntColorCaption = intColorCaption;
            Vin = vin;
            ChassisNo = chassisNo;
            OdometerCaption = odometerCaption;
            TransmissionCaption = transmissionCaption;
            TransmissionCode = transmissionCode;
            TransmissionParent = transmissionParent;
            EngineSizeCaption = engineSizeCaption;
            VehicleStatusCaption = vehicleStatusCaption;
            VehicleStatusElapsedDays = vehicleStatusElapsedDays;
            VehicleStatusDisplay = vehicleStatusDisplay;
            VehicleStatusId = vehicleStatusId;
            // VehicleStatus holds a DTOLookupInternal reference alongside the separate
            // VehicleStatusId, caption and description fields. All of them are assigned
            // independently with no consistency check.
            VehicleStatus = vehicleStatus;
            VehicleStatusDesc = vehicleStatusDesc;
            VehicleStatusSupId = vehicleStatusSupId;
            VehicleStatusSupCaption = vehicleStatusSupCaption;
            // The thumbnail id, modified time and URL are separate inputs. A URL is not built from
            // the id here, so any of them can be null while the others are set.
            VehicleThumbnailId = vehicleThumbnailId;
            VehicleThumbnailModified = vehicleThumbnailModified;
            VehicleThumbnailUrl = vehicleThumbnailUrl;
            VehicleImageUrl = vehicleImageUrl;
            // Runs after every assignment, for the same reason as in DTOVehicleResult.
            customInit();
        }
    
        /// <summary>
        /// Compiles away when no implementation exists, like the one in DTOVehicleResult.
        /// </summary>
        partial void customInit();

        /// <summary>
        /// Gets or Sets IsSpecial
        /// </summary>
        [JsonProperty(PropertyName = "isSpecial")]
        public bool? IsSpecial { get; set; }

        /// <summary>
        /// Gets or Sets EffectivePriceAmount
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceAmount")]
        public double? EffectivePriceAmount { get; set; }

        /// <summary>
        /// Gets or Sets RetailPriceAmount
        /// </summary>
        [JsonProperty(PropertyName = "retailPriceAmount")]
        public double? RetailPriceAmount { get; set; }

        /// <summary>
        /// Gets or Sets SpecialPriceAmount
        /// </summary>
        [JsonProperty(PropertyName = "specialPriceAmount")]
        public double? SpecialPriceAmount { get; set; }

        /// <summary>
        /// Gets or Sets WholesalePriceAmount
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePriceAmount")]
        public double? WholesalePriceAmount { get; set; }

        /// <summary>
        /// Gets or Sets OrcPriceAmount
        /// </summary>
        [JsonProperty(PropertyName = "orcPriceAmount")]
        public double? OrcPriceAmount { get; set; }

        /// <summary>
        /// Gets or Sets EffectivePriceTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceTaxStatusEnum")]
        public string EffectivePriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or Sets RetailPriceTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "retailPriceTaxStatusEnum")]
        public string RetailPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or Sets SpecialPriceTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "specialPriceTaxStatusEnum")]
        public string SpecialPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or Sets OrcPriceTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "orcPriceTaxStatusEnum")]
        public string OrcPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or Sets WholesalePriceTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePriceTaxStatusEnum")]
        public string WholesalePriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or Sets OpportunityCount
        /// </summary>
        [JsonProperty(PropertyName = "opportunityCount")]
        public int? OpportunityCount { get; set; }

        /// <summary>
        /// Gets or Sets EffectivePriceTaxStatus
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceTaxStatus")]
        public DTOTaxStatus EffectivePriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or Sets RetailPriceTaxStatus
        /// </summary>
        [JsonProperty(PropertyName = "retailPriceTaxStatus")]
        public DTOTaxStatus RetailPriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or Sets SpecialPriceTaxStatus
        /// </summary>
        [JsonProperty(PropertyName = "specialPriceTaxStatus")]
        public DTOTaxStatus SpecialPriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or Sets WholesalePriceTaxStatus
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePriceTaxStatus")]
        public DTOTaxStatus WholesalePriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or Sets OrcPriceTaxStatus
        /// </summary>
        [JsonProperty(PropertyName = "orcPriceTaxStatus")]
        public DTOTaxStatus OrcPriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or Sets VinChassisShortCaption
        /// </summary>
        [JsonProperty(PropertyName = "vinChassisShortCaption")]
        public string VinChassisShortCaption { get; private set; }

        /// <summary>
        /// Gets or Sets VehicleId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or Sets VehicleClass
        /// </summary>
        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// Gets or Sets StockNo
        /// </summary>
        [JsonProperty(PropertyName = "stockNo")]
        public int? StockNo { get; set; }

        /// <summary>
        /// Gets or Sets CreatedDate
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or Sets ModifiedDate
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Gets or Sets YearManuModelCaption
        /// </summary>
        [JsonProperty(PropertyName = "yearManuModelCaption")]
        public string YearManuModelCaption { get; set; }

        /// <summary>
        /// Gets or Sets ManuModelCaption
        /// </summary>
        [JsonProperty(PropertyName = "manuModelCaption")]
        public string ManuModelCaption { get; set; }

        /// <summary>
        /// Gets or Sets CompanyCode
        /// </summary>
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        /// <summary>
        /// Gets or Sets DealershipId
        /// </summary>
        [JsonProperty(PropertyName = "dealershipId")]
        public Guid? DealershipId { get; set; }

        /// <summary>
        /// Gets or Sets RegNo
        /// </summary>
        [JsonProperty(PropertyName = "regNo")]
        public string RegNo { get; set; }

        /// <summary>
        /// Gets or Sets FuelTypeCaption
        /// </summary>
        [JsonProperty(PropertyName = "fuelTypeCaption")]
        public string FuelTypeCaption { get; set; }

        /// <summary>
        /// Gets or Sets FuelTypeCode
        /// </summary>
        [JsonProperty(PropertyName = "fuelTypeCode")]
        public string FuelTypeCode { get; set; }

        /// <summary>
        /// Gets or Sets FuelTypeParent
        /// </summary>
        [JsonProperty(PropertyName = "fuelTypeParent")]
        public string FuelTypeParent { get; set; }

        /// <summary>
        /// Gets or Sets ExtColorCaption
        /// </summary>
        [JsonProperty(PropertyName = "extColorCaption")]
        public string ExtColorCaption { get; set; }

        /// <summary>
        /// Gets or Sets IntColorCaption
        /// </summary>
        [JsonProperty(PropertyName = "intColorCaption")]
        public string IntColorCaption { get; set; }

        /// <summary>
        /// Gets or Sets Vin
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        /// <summary>
        /// Gets or Sets ChassisNo
        /// </summary>
        [JsonProperty(PropertyName = "chassisNo")]
        public string ChassisNo { get; set; }

        /// <summary>
        /// Gets or Sets OdometerCaption
        /// </summary>
        [JsonProperty(PropertyName = "odometerCaption")]
        public string OdometerCaption { get; set; }

        /// <summary>
        /// Gets or Sets TransmissionCaption
        /// </summary>
        [JsonProperty(PropertyName = "transmissionCaption")]
        public string TransmissionCaption { get; set; }

        /// <summary>
        /// Gets or Sets TransmissionCode
        /// </summary>
        [JsonProperty(PropertyName = "transmissionCode")]
        public string TransmissionCode { get; set; }

        /// <summary>
        /// Gets or Sets TransmissionParent
        /// </summary>
        [JsonProperty(PropertyName = "transmissionParent")]
        public string TransmissionParent { get; set; }

        /// <summary>
        /// Gets or Sets EngineSizeCaption
        /// </summary>
        [JsonProperty(PropertyName = "engineSizeCaption")]
        public string EngineSizeCaption { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusCaption
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusCaption")]
        public string VehicleStatusCaption { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusElapsedDays
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusElapsedDays")]
        public int? VehicleStatusElapsedDays { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusDisplay
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusDisplay")]
        public string VehicleStatusDisplay { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusId")]
        public Guid? VehicleStatusId { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatus
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatus")]
        public DTOLookupInternal VehicleStatus { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusDesc
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusDesc")]
        public string VehicleStatusDesc { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusSupId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusSupId")]
        public Guid? VehicleStatusSupId { get; set; }

        /// <summary>
        /// Gets or Sets VehicleStatusSupCaption
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusSupCaption")]
        public string VehicleStatusSupCaption { get; set; }

        /// <summary>
        /// Gets or Sets VehicleThumbnailId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailId")]
        public Guid? VehicleThumbnailId { get; set; }

        /// <summary>
        /// Gets or Sets VehicleThumbnailModified
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailModified")]
        public DateTime? VehicleThumbnailModified { get; set; }

        /// <summary>
        /// Gets or Sets VehicleThumbnailUrl
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }

        /// <summary>
        /// Gets or Sets VehicleImageUrl
        /// </summary>
        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }

    }
}
