/*
 * Carries one vehicle sale record as a plain JSON shape. Json.NET maps each public property to the
 * camelCase key fixed in its JsonProperty attribute, so renaming a C# property leaves the wire
 * format unchanged, while editing a PropertyName breaks the match with existing payloads. Every
 * value is nullable, and a key missing from the JSON leaves its property null. The class holds no
 * logic and nothing links one field to another, so callers must keep related ids, captions and
 * nested objects consistent themselves.
 */
using System;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// There are two constructors. Json.NET uses the empty one and then fills properties one by one
    /// through their setters, while code can use the long one to build a record in a single call.
    /// Either way, any property not supplied stays null.
    /// </summary>
    public class DTOVehicleSale
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleSale class.
        /// </summary>
        public DTOVehicleSale() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleSale class.
        /// </summary>
        public DTOVehicleSale(double? salePriceAmount = default(double?), string salePriceTaxStatusEnum = default(string), Guid? vehicleId = default(Guid?), string vehicleClass = default(string), int? stockNo = default(int?), DateTime? createdDate = default(DateTime?), DateTime? modifiedDate = default(DateTime?), string yearManuModelCaption = default(string), string manuModelCaption = default(string), string companyCode = default(string), Guid? dealershipId = default(Guid?), string regNo = default(string), string fuelTypeCaption = default(string), string fuelTypeCode = default(string), string fuelTypeParent = default(string), string extColorCaption = default(string), string intColorCaption = default(string), string vin = default(string), string chassisNo = default(string), string odometerCaption = default(string), string transmissionCaption = default(string), string transmissionCode = default(string), string transmissionParent = default(string), string engineSizeCaption = default(string), string vehicleStatusCaption = default(string), int? vehicleStatusElapsedDays = default(int?), string vehicleStatusDisplay = default(string), Guid? vehicleStatusId = default(Guid?), DTOLookupInternal vehicleStatus = default(DTOLookupInternal), string vehicleStatusDesc = default(string), Guid? vehicleStatusSupId = default(Guid?), string vehicleStatusSupCaption = default(string), Guid? vehicleThumbnailId = default(Guid?), DateTime? vehicleThumbnailModified = default(DateTime?), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string))
        {
            // Assignments follow the parameter list one for one, and every parameter defaults to
            // null, so calling this constructor with no arguments gives the same object as the
            // empty one. Long runs of neighbouring parameters share a type, such as the strings
            // from regNo through engineSizeCaption. A positional call that skips or swaps one of
            // them still compiles but fills the wrong property, so use named arguments. Inserting
            // a parameter mid-list also shifts every positional call after it.
            SalePriceAmount = salePriceAmount;
            SalePriceTaxStatusEnum = salePriceTaxStatusEnum;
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
        /// The amount carries no currency and no tax flag of its own; its tax treatment travels
        /// separately in SalePriceTaxStatusEnum, a free string that this class does not check
        /// against the listed values. Arithmetic on a missing amount yields null: SalePriceAmount *
        /// 1.15 is null when no price was sent, so use ?? or HasValue before totalling.
        /// </summary>
        [JsonProperty(PropertyName = "salePriceAmount")]
        public double? SalePriceAmount { get; set; }

        /// <summary>
        /// Possible values include: 'NotSet', 'Exclusive', 'Inclusive', 'NotCharged'
        /// </summary>
        [JsonProperty(PropertyName = "salePriceTaxStatusEnum")]
        public string SalePriceTaxStatusEnum { get; set; }

        /// <summary>
        /// VehicleId is a Guid? here, while DTOWholesaleAccountVehicleShortlist uses an int? under
        /// the same JSON key, so the two ids cannot be copied across directly.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// Holds whole numbers only; null means no stock number was sent, which is distinct from 0.
        /// </summary>
        [JsonProperty(PropertyName = "stockNo")]
        public int? StockNo { get; set; }

        /// <summary>
        /// CreatedDate and ModifiedDate are independent nullable values, and the class does not
        /// check that one precedes the other.
        /// </summary>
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

        /// <summary>
        /// DealershipId and CompanyCode are stored side by side with no check that they agree.
        /// </summary>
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

        /// <summary>
        /// Vin and ChassisNo are separate strings, and either, both or neither may be set.
        /// </summary>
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

        /// <summary>
        /// The status appears here in several forms: caption, display text, id, the nested
        /// VehicleStatus lookup, a description, and a separate "Sup" id and caption. Each is set on
        /// its own, so changing VehicleStatusId does not update VehicleStatus or any caption.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleStatusCaption")]
        public string VehicleStatusCaption { get; set; }

        /// <summary>
        /// Stored exactly as sent; nothing here recomputes it from CreatedDate or ModifiedDate.
        /// </summary>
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
        /// The thumbnail id, modified time and URL are three independent values.
        /// VehicleThumbnailUrl is not built from VehicleThumbnailId in this class, and
        /// VehicleImageUrl is yet another separate string.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailId")]
        public Guid? VehicleThumbnailId { get; set; }

        [JsonProperty(PropertyName = "vehicleThumbnailModified")]
        public DateTime? VehicleThumbnailModified { get; set; }

        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }

        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }
    }
}
