/*
 * Carries how a vehicle was acquired as a data object for Newtonsoft.Json: purchase date, type and
 * supplier; appraisal amount, tax and notes; shipping details such as vessel, voyage, port and
 * yard dates; previous ownership; landed cost and writeback values; and purchase flags. Reference
 * data appears as a Guid id plus a resolved object (DTOLookupInternal, DTOContactResult,
 * DTOLookupExternal, DTOCountry or DTOTaxStatus), held side by side with no link between them. No
 * value is computed or checked here. Every property is nullable and starts as null.
 */
using System;
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOVehiclePurchase
    {
        /// <summary>
        /// Newtonsoft.Json uses this constructor when deserializing and then sets properties
        /// through their setters. `new DTOVehiclePurchase()` also binds here in preference to the
        /// overload whose parameters are all optional.
        /// </summary>
        public DTOVehiclePurchase()
        {
        }

        /// <summary>
        /// Assigns each argument straight to its property, and omitted ones become null. For
        /// example, `new DTOVehiclePurchase(purchaseDate: d)` leaves DaysSincePurchase null,
        /// because nothing here derives it from the date.
        /// </summary>
        public DTOVehiclePurchase(Guid? vehicleId = default(Guid?), string vehicleClass = default(string), DateTime? purchaseDate = default(DateTime?), Guid? purchaseTypeId = default(Guid?), string purchaseSupplierName = default(string), bool? purchaseFlagsTraderAcquisitionApplies = default(bool?), bool? purchaseFlagsTraderAcquisitionCompleted = default(bool?), string purchaseDesc = default(string), string auctionGrade = default(string), double? appraisalAmount = default(double?), string appraisalAmountCaption = default(string), string appraisalNotes = default(string), Guid? appraisedById = default(Guid?), double? appraisalTaxAmount = default(double?), double? appraisalTaxRate = default(double?), int? appraisalTaxStatusEnum = default(int?), Guid? deliveryPortId = default(Guid?), string vesselName = default(string), string voyageName = default(string), DateTime? vesselDepartDate = default(DateTime?), DateTime? portArrivalDate = default(DateTime?), DateTime? yardArrivalDate = default(DateTime?), Guid? prevCountryId = default(Guid?), int? regYear = default(int?), bool? purchaseFlagsImportedAsDamaged = default(bool?), int? daysSincePurchase = default(int?), Guid? prevOwnerTypeId = default(Guid?), bool? purchaseFlagsIsBrandNew = default(bool?), int? prevOwnerNo = default(int?), bool? purchaseFlagsHasSecurityInterest = default(bool?), string vehicleLandedCost = default(string), string vehicleLandedCostGst = default(string), string vehicleWriteBack = default(string), string saleCustomerPurchasePrimaryCaption = default(string), double? saleVehiclePurchaseWritebackAmount = default(double?), DTOLookupInternal purchaseType = default(DTOLookupInternal), DTOContactResult appraisedBy = default(DTOContactResult), DTOLookupExternal deliveryPort = default(DTOLookupExternal), DTOCountry prevCountry = default(DTOCountry), DTOLookupInternal prevOwnerType = default(DTOLookupInternal), DTOTaxStatus appraisalTaxStatus = default(DTOTaxStatus))
        {
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            PurchaseDate = purchaseDate;
            PurchaseTypeId = purchaseTypeId;
            PurchaseSupplierName = purchaseSupplierName;
            PurchaseFlagsTraderAcquisitionApplies = purchaseFlagsTraderAcquisitionApplies;
            PurchaseFlagsTraderAcquisitionCompleted = purchaseFlagsTraderAcquisitionCompleted;
            PurchaseDesc = purchaseDesc;
            AuctionGrade = auctionGrade;
            AppraisalAmount = appraisalAmount;
            AppraisalAmountCaption = appraisalAmountCaption;
            AppraisalNotes = appraisalNotes;
            // AppraisedById and the AppraisedBy contact object are set separately. Supplying one
            // does not populate the other.
            AppraisedById = appraisedById;
            AppraisalTaxAmount = appraisalTaxAmount;
            AppraisalTaxRate = appraisalTaxRate;
            // AppraisalTaxStatusEnum is a raw int and AppraisalTaxStatus is a DTOTaxStatus object.
            // Each is assigned on its own, and neither is converted from the other.
            AppraisalTaxStatusEnum = appraisalTaxStatusEnum;
            DeliveryPortId = deliveryPortId;
            VesselName = vesselName;
            VoyageName = voyageName;
            VesselDepartDate = vesselDepartDate;
            PortArrivalDate = portArrivalDate;
            YardArrivalDate = yardArrivalDate;
            PrevCountryId = prevCountryId;
            RegYear = regYear;
            PurchaseFlagsImportedAsDamaged = purchaseFlagsImportedAsDamaged;
            DaysSincePurchase = daysSincePurchase;
            PrevOwnerTypeId = prevOwnerTypeId;
            PurchaseFlagsIsBrandNew = purchaseFlagsIsBrandNew;
            PrevOwnerNo = prevOwnerNo;
            PurchaseFlagsHasSecurityInterest = purchaseFlagsHasSecurityInterest;
            VehicleLandedCost = vehicleLandedCost;
            VehicleLandedCostGst = vehicleLandedCostGst;
            VehicleWriteBack = vehicleWriteBack;
            SaleCustomerPurchasePrimaryCaption = saleCustomerPurchasePrimaryCaption;
            SaleVehiclePurchaseWritebackAmount = saleVehiclePurchaseWritebackAmount;
            PurchaseType = purchaseType;
            AppraisedBy = appraisedBy;
            DeliveryPort = deliveryPort;
            PrevCountry = prevCountry;
            PrevOwnerType = prevOwnerType;
            AppraisalTaxStatus = appraisalTaxStatus;
        }

        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// PurchaseDate is stored as received, with no time zone conversion in this class. The
        /// serializer settings in use decide how it is read and written.
        /// </summary>
        [JsonProperty(PropertyName = "purchaseDate")]
        public DateTime? PurchaseDate { get; set; }

        [JsonProperty(PropertyName = "purchaseTypeId")]
        public Guid? PurchaseTypeId { get; set; }

        [JsonProperty(PropertyName = "purchaseSupplierName")]
        public string PurchaseSupplierName { get; set; }

        [JsonProperty(PropertyName = "purchaseFlagsTraderAcquisitionApplies")]
        public bool? PurchaseFlagsTraderAcquisitionApplies { get; set; }

        [JsonProperty(PropertyName = "purchaseFlagsTraderAcquisitionCompleted")]
        public bool? PurchaseFlagsTraderAcquisitionCompleted { get; set; }

        [JsonProperty(PropertyName = "purchaseDesc")]
        public string PurchaseDesc { get; set; }

        [JsonProperty(PropertyName = "auctionGrade")]
        public string AuctionGrade { get; set; }

        /// <summary>
        /// AppraisalAmount is numeric, and AppraisalAmountCaption is a separate string. The class
        /// does not produce the caption from the amount.
        /// </summary>
        [JsonProperty(PropertyName = "appraisalAmount")]
        public double? AppraisalAmount { get; set; }

        [JsonProperty(PropertyName = "appraisalAmountCaption")]
        public string AppraisalAmountCaption { get; set; }

        [JsonProperty(PropertyName = "appraisalNotes")]
        public string AppraisalNotes { get; set; }

        [JsonProperty(PropertyName = "appraisedById")]
        public Guid? AppraisedById { get; set; }

        [JsonProperty(PropertyName = "appraisalTaxAmount")]
        public double? AppraisalTaxAmount { get; set; }

        /// <summary>
        /// The tax rate and tax amount are stored separately. Nothing recomputes AppraisalTaxAmount
        /// from AppraisalAmount and AppraisalTaxRate, so whatever values are supplied come back
        /// unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "appraisalTaxRate")]
        public double? AppraisalTaxRate { get; set; }

        [JsonProperty(PropertyName = "appraisalTaxStatusEnum")]
        public int? AppraisalTaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "deliveryPortId")]
        public Guid? DeliveryPortId { get; set; }

        [JsonProperty(PropertyName = "vesselName")]
        public string VesselName { get; set; }

        [JsonProperty(PropertyName = "voyageName")]
        public string VoyageName { get; set; }

        /// <summary>
        /// The three shipping dates are independent. No ordering is enforced, so a PortArrivalDate
        /// earlier than VesselDepartDate is accepted as is.
        /// </summary>
        [JsonProperty(PropertyName = "vesselDepartDate")]
        public DateTime? VesselDepartDate { get; set; }

        [JsonProperty(PropertyName = "portArrivalDate")]
        public DateTime? PortArrivalDate { get; set; }

        [JsonProperty(PropertyName = "yardArrivalDate")]
        public DateTime? YardArrivalDate { get; set; }

        [JsonProperty(PropertyName = "prevCountryId")]
        public Guid? PrevCountryId { get; set; }

        [JsonProperty(PropertyName = "regYear")]
        public int? RegYear { get; set; }

        [JsonProperty(PropertyName = "purchaseFlagsImportedAsDamaged")]
        public bool? PurchaseFlagsImportedAsDamaged { get; set; }

        /// <summary>
        /// DaysSincePurchase is a stored count, not calculated from PurchaseDate. It stays at
        /// whatever value was supplied, even as time passes.
        /// </summary>
        [JsonProperty(PropertyName = "daysSincePurchase")]
        public int? DaysSincePurchase { get; set; }

        [JsonProperty(PropertyName = "prevOwnerTypeId")]
        public Guid? PrevOwnerTypeId { get; set; }

        [JsonProperty(PropertyName = "purchaseFlagsIsBrandNew")]
        public bool? PurchaseFlagsIsBrandNew { get; set; }

        /// <summary>
        /// PrevOwnerNo is an int? with no range check, so zero or negative values pass through.
        /// </summary>
        [JsonProperty(PropertyName = "prevOwnerNo")]
        public int? PrevOwnerNo { get; set; }

        [JsonProperty(PropertyName = "purchaseFlagsHasSecurityInterest")]
        public bool? PurchaseFlagsHasSecurityInterest { get; set; }

        /// <summary>
        /// VehicleLandedCost, VehicleLandedCostGst and VehicleWriteBack are strings, unlike the
        /// double? amounts. Any number in them travels as text that a reader must parse, while
        /// SaleVehiclePurchaseWritebackAmount below holds a numeric writeback.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleLandedCost")]
        public string VehicleLandedCost { get; set; }

        [JsonProperty(PropertyName = "vehicleLandedCostGst")]
        public string VehicleLandedCostGst { get; set; }

        [JsonProperty(PropertyName = "vehicleWriteBack")]
        public string VehicleWriteBack { get; set; }

        [JsonProperty(PropertyName = "saleCustomerPurchasePrimaryCaption")]
        public string SaleCustomerPurchasePrimaryCaption { get; set; }

        [JsonProperty(PropertyName = "saleVehiclePurchaseWritebackAmount")]
        public double? SaleVehiclePurchaseWritebackAmount { get; set; }

        /// <summary>
        /// The positional JsonProperty string sets the same PropertyName as the named form used
        /// above, so the JSON key is identical either way.
        /// </summary>
        [JsonProperty("purchaseType")]
        public DTOLookupInternal PurchaseType { get; set; }

        [JsonProperty("appraisedBy")]
        public DTOContactResult AppraisedBy { get; set; }

        [JsonProperty("deliveryPort")]
        public DTOLookupExternal DeliveryPort { get; set; }

        /// <summary>
        /// PrevCountry and PrevCountryId are independent properties, so a country id can be present
        /// while the nested DTOCountry object is null.
        /// </summary>
        [JsonProperty("prevCountry")]
        public DTOCountry PrevCountry { get; set; }

        [JsonProperty("prevOwnerType")]
        public DTOLookupInternal PrevOwnerType { get; set; }

        [JsonProperty("appraisalTaxStatus")]
        public DTOTaxStatus AppraisalTaxStatus { get; set; }
    }
}
