/*
 * Carries a vehicle for list views. It pairs the same vehicle fields as DTOVehicleSale (same
 * names, types and JSON keys) with a special flag, five price amounts, each price's tax status in
 * two forms, an opportunity count and a VIN/chassis short caption. The two classes share no base
 * type and declare their fields independently, so a vehicle field added or retyped in one must be
 * repeated in the other for the shapes to stay alike. Like its sibling, it only stores values: no
 * price, status or caption is derived from another field.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Summary of a vehicle. For listing items etc where we don't need
    /// EVERYTHING.
    /// </summary>
    public class DTOVehicleSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleSummary class.
        /// </summary>
        public DTOVehicleSummary() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleSummary class.
        /// </summary>
        public DTOVehicleSummary(bool? isSpecial = default(bool?), double? effectivePriceAmount = default(double?), double? retailPriceAmount = default(double?), double? specialPriceAmount = default(double?), double? wholesalePriceAmount = default(double?), double? orcPriceAmount = default(double?), string effectivePriceTaxStatusEnum = default(string), string retailPriceTaxStatusEnum = default(string), string specialPriceTaxStatusEnum = default(string), string orcPriceTaxStatusEnum = default(string), string wholesalePriceTaxStatusEnum = default(string), int? opportunityCount = default(int?), DTOTaxStatus effectivePriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus retailPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus specialPriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus wholesalePriceTaxStatus = default(DTOTaxStatus), DTOTaxStatus orcPriceTaxStatus = default(DTOTaxStatus), string vinChassisShortCaption = default(string), Guid? vehicleId = default(Guid?), string vehicleClass = default(string), int? stockNo = default(int?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), string yearManuModelCaption = default(string), string manuModelCaption = default(string), string companyCode = default(string), Guid? dealershipId = default(Guid?), string regNo = default(string), string fuelTypeCaption = default(string), string fuelTypeCode = default(string), string fuelTypeParent = default(string), string extColorCaption = default(string), string intColorCaption = default(string), string vin = default(string), string chassisNo = default(string), string odometerCaption = default(string), string transmissionCaption = default(string), string transmissionCode = default(string), string transmissionParent = default(string), string engineSizeCaption = default(string), string vehicleStatusCaption = default(string), int? vehicleStatusElapsedDays = default(int?), string vehicleStatusDisplay = default(string), Guid? vehicleStatusId = default(Guid?), DTOLookupInternal vehicleStatus = default(DTOLookupInternal), string vehicleStatusDesc = default(string), Guid? vehicleStatusSupId = default(Guid?), string vehicleStatusSupCaption = default(string), Guid? vehicleThumbnailId = default(Guid?), DateTime? vehicleThumbnailModified = default(DateTime?), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string))
        {
            // Every parameter defaults to null, and the assignments mirror the parameter order.
            // With over fifty parameters, many of them neighbouring strings or double? values,
            // named arguments are the only practical way to call this without filling the wrong
            // property.
            IsSpecial = isSpecial;
            EffectivePriceAmount = effectivePriceAmount;
            RetailPriceAmount = retailPriceAmount;
            SpecialPriceAmount = specialPriceAmount;
            WholesalePriceAmount = wholesalePriceAmount;
            OrcPriceAmount = orcPriceAmount;
            // The order here differs between the price groups. The amounts and the DTOTaxStatus
            // objects run effective, retail, special, wholesale, orc, but these string statuses
            // run effective, retail, special, orc, wholesale. A positional call written from the
            // amount order would therefore swap the orc and wholesale statuses.
            EffectivePriceTaxStatusEnum = effectivePriceTaxStatusEnum;
            RetailPriceTaxStatusEnum = retailPriceTaxStatusEnum;
            SpecialPriceTaxStatusEnum = specialPriceTaxStatusEnum;
            OrcPriceTaxStatusEnum = orcPriceTaxStatusEnum;
            WholesalePriceTaxStatusEnum = wholesalePriceTaxStatusEnum;
            OpportunityCount = opportunityCount;
            EffectivePriceTaxStatus = effectivePriceTaxStatus;
            RetailPriceTaxStatus = retailPriceTaxStatus;
            SpecialPriceTaxStatus = specialPriceTaxStatus;
            WholesalePriceTaxStatus = wholesalePriceTaxStatus;
            OrcPriceTaxStatus = orcPriceTaxStatus;
            // This is the only way outside code can set VinChassisShortCaption, because its setter
            // is private. The JsonProperty attribute on it still lets Json.NET fill the value
            // during deserialization.
            VinChassisShortCaption = vinChassisShortCaption;
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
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
            VehicleStatus = vehicleStatus;
            VehicleStatusDesc = vehicleStatusDesc;
            VehicleStatusSupId = vehicleStatusSupId;
            VehicleStatusSupCaption = vehicleStatusSupCaption;
            VehicleThumbnailId = vehicleThumbnailId;
            VehicleThumbnailModified = vehicleThumbnailModified;
            VehicleThumbnailUrl = vehicleThumbnailUrl;
            VehicleImageUrl = vehicleImageUrl;
        }

        /// <summary>
        /// As a bool?, this cannot be used directly in an if. Test IsSpecial == true, which treats
        /// both null and false as not special.
        /// </summary>
        [JsonProperty(PropertyName = "isSpecial")]
        public bool? IsSpecial { get; set; }

        /// <summary>
        /// EffectivePriceAmount is stored as sent and is never chosen here from RetailPriceAmount
        /// or SpecialPriceAmount, even when IsSpecial is true.
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceAmount")]
        public double? EffectivePriceAmount { get; set; }

        [JsonProperty(PropertyName = "retailPriceAmount")]
        public double? RetailPriceAmount { get; set; }

        [JsonProperty(PropertyName = "specialPriceAmount")]
        public double? SpecialPriceAmount { get; set; }

        [JsonProperty(PropertyName = "wholesalePriceAmount")]
        public double? WholesalePriceAmount { get; set; }

        /// <summary>
        /// Lifted arithmetic on these double? values turns any null into a null result. For
        /// example, RetailPriceAmount 20000 plus an OrcPriceAmount of null gives null, not 20000,
        /// so use ?? 0 where a missing part should count as zero.
        /// </summary>
        [JsonProperty(PropertyName = "orcPriceAmount")]
        public double? OrcPriceAmount { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceTaxStatusEnum")]
        public string EffectivePriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "retailPriceTaxStatusEnum")]
        public string RetailPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "specialPriceTaxStatusEnum")]
        public string SpecialPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "orcPriceTaxStatusEnum")]
        public string OrcPriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePriceTaxStatusEnum")]
        public string WholesalePriceTaxStatusEnum { get; set; }

        /// <summary>
        /// Null means no count was sent, which is distinct from 0 opportunities.
        /// </summary>
        [JsonProperty(PropertyName = "opportunityCount")]
        public int? OpportunityCount { get; set; }

        /// <summary>
        /// Each price has both a string status such as EffectivePriceTaxStatusEnum and one of these
        /// DTOTaxStatus objects. They are set independently, so assigning one never updates the
        /// other, and readers should not assume the two agree.
        /// </summary>
        [JsonProperty(PropertyName = "effectivePriceTaxStatus")]
        public DTOTaxStatus EffectivePriceTaxStatus { get; set; }

        [JsonProperty(PropertyName = "retailPriceTaxStatus")]
        public DTOTaxStatus RetailPriceTaxStatus { get; set; }

        [JsonProperty(PropertyName = "specialPriceTaxStatus")]
        public DTOTaxStatus SpecialPriceTaxStatus { get; set; }

        [JsonProperty(PropertyName = "wholesalePriceTaxStatus")]
        public DTOTaxStatus WholesalePriceTaxStatus { get; set; }

        [JsonProperty(PropertyName = "orcPriceTaxStatus")]
        public DTOTaxStatus OrcPriceTaxStatus { get; set; }

        /// <summary>
        /// Gets or sets the short caption for VIN and chassis
        /// </summary>
        [JsonProperty(PropertyName = "vinChassisShortCaption")]
        public string VinChassisShortCaption { get; private set; }

        /// <summary>
        /// From here down the fields repeat DTOVehicleSale one for one, with the same types and
        /// JSON keys, so the notes on that class apply here as well.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        [JsonProperty(PropertyName = "stockNo")]
        public int? StockNo { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "yearManuModelCaption")]
        public string YearManuModelCaption { get; set; }

        [JsonProperty(PropertyName = "manuModelCaption")]
        public string ManuModelCaption { get; set; }

        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        [JsonProperty(PropertyName = "dealershipId")]
        public Guid? DealershipId { get; set; }

        [JsonProperty(PropertyName = "regNo")]
        public string RegNo { get; set; }

        [JsonProperty(PropertyName = "fuelTypeCaption")]
        public string FuelTypeCaption { get; set; }

        [JsonProperty(PropertyName = "fuelTypeCode")]
        public string FuelTypeCode { get; set; }

        [JsonProperty(PropertyName = "fuelTypeParent")]
        public string FuelTypeParent { get; set; }

        [JsonProperty(PropertyName = "extColorCaption")]
        public string ExtColorCaption { get; set; }

        [JsonProperty(PropertyName = "intColorCaption")]
        public string IntColorCaption { get; set; }

        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        [JsonProperty(PropertyName = "chassisNo")]
        public string ChassisNo { get; set; }

        /// <summary>
        /// Gets the odometer as text including identifier e.g "34000
        /// Kilometres".
        /// </summary>
        [JsonProperty(PropertyName = "odometerCaption")]
        public string OdometerCaption { get; set; }

        [JsonProperty(PropertyName = "transmissionCaption")]
        public string TransmissionCaption { get; set; }

        [JsonProperty(PropertyName = "transmissionCode")]
        public string TransmissionCode { get; set; }

        [JsonProperty(PropertyName = "transmissionParent")]
        public string TransmissionParent { get; set; }

        [JsonProperty(PropertyName = "engineSizeCaption")]
        public string EngineSizeCaption { get; set; }

        [JsonProperty(PropertyName = "vehicleStatusCaption")]
        public string VehicleStatusCaption { get; set; }

        [JsonProperty(PropertyName = "vehicleStatusElapsedDays")]
        public int? VehicleStatusElapsedDays { get; set; }

        [JsonProperty(PropertyName = "vehicleStatusDisplay")]
        public string VehicleStatusDisplay { get; set; }

        /// <summary>
        /// Gets or sets the internal ID of the lookup (the users will never see
        /// this ID).
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusId")]
        public Guid? VehicleStatusId { get; set; }

        /// <summary>
        /// VehicleStatus is a nested DTOLookupInternal object and may be null even when
        /// VehicleStatusId or the caption fields are set; check it before reading its members.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatus")]
        public DTOLookupInternal VehicleStatus { get; set; }

        /// <summary>
        /// Gets or sets the default caption for this lookup e.g.
        /// "English(Japan)".
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusDesc")]
        public string VehicleStatusDesc { get; set; }

        /// <summary>
        /// Gets or sets the internal ID of the lookup (the users will never see
        /// this ID).
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusSupId")]
        public Guid? VehicleStatusSupId { get; set; }

        [JsonProperty(PropertyName = "vehicleStatusSupCaption")]
        public string VehicleStatusSupCaption { get; set; }

        /// <summary>
        /// As in DTOVehicleSale, the thumbnail id, modified time and both URLs are independent, and
        /// none is derived from another here.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailId")]
        public Guid? VehicleThumbnailId { get; set; }

        [JsonProperty(PropertyName = "vehicleThumbnailModified")]
        public DateTime? VehicleThumbnailModified { get; set; }

        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }

        /// <summary>
        /// Like every other property in this class, this one ends up null when its key is absent
        /// from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }
    }
}
