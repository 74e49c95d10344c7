/*
 * Holds one vehicle record as a flat set of nullable values that Newtonsoft.Json reads from and
 * writes to the camelCase JSON fields named in each JsonProperty attribute. An instance comes from
 * one of two constructors. The parameterless one is what deserialization uses before it sets each
 * property found in the JSON. The all-optional one copies every argument unchanged. Both end by
 * calling CustomInit, the only hook for defaults, and no member checks or derives any value.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOWholesaleVehicleResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesaleVehicleResult
        /// class.
        /// </summary>
        public DTOWholesaleVehicleResult()
        {
            // CustomInit runs here while every property is still null, and Newtonsoft.Json sets
            // properties only after this constructor returns. So a default set in CustomInit
            // survives only when its field is absent from the JSON. For example, a default Title
            // stays when the JSON lacks "title", but it is replaced by the sent value, or by null
            // for "title": null.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOWholesaleVehicleResult
        /// class.
        /// </summary>
        public DTOWholesaleVehicleResult(int? vehicleID = default(int?), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), string title = default(string), int? manufacturerID = default(int?), string manufacturerCaption = default(string), string modelDescription = default(string), string variantDescription = default(string), int? vehicleYear = default(int?), int? bodyStyleID = default(int?), int? seatsNum = default(int?), int? doorsNum = default(int?), string bodyStyleCaption = default(string), string transmissionCaption = default(string), string exteriorColourCaption = default(string), string fuelTypeCaption = default(string), double? engineSize = default(double?), string engineSizeUnitCaption = default(string), int? availabilityStatusID = default(int?), string availabilityStatusCaption = default(string), string vehicleTransmissionType = default(string), int? odometerReading = default(int?), double? wholesalePrice = default(double?), string defaultImageName = default(string), int? accountID = default(int?), string accountCaption = default(string), bool? preferredSupplier = default(bool?), int? dealershipID = default(int?), string dealershipCaption = default(string), int? regionID = default(int?), string regionCaption = default(string), bool? shortlisted = default(bool?), string saleStatus = default(string), bool? isActive = default(bool?), bool? hasOutgoingOffer = default(bool?), int? incomingOfferCount = default(int?), int? unansweredQuestionCount = default(int?), bool? myVehicle = default(bool?), double? recommendationRating = default(double?), bool? notYetComplied = default(bool?), double? pendingOfferAmount = default(double?), double? acceptedOfferAmount = default(double?), double? acceptedBuyNowAmount = default(double?), double? rejectedOfferAmount = default(double?))
        {
            // Each argument is copied as given, with no validation or trimming, so new
            // DTOWholesaleVehicleResult(vehicleID: 7, title: "Ute") yields VehicleID 7, Title
            // "Ute" and null in the other 42 properties. Callers that pass arguments by position
            // depend on this parameter order, so adding or reordering a parameter may bind their
            // values to different properties.
            VehicleID = vehicleID;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            Title = title;
            ManufacturerID = manufacturerID;
            ManufacturerCaption = manufacturerCaption;
            ModelDescription = modelDescription;
            VariantDescription = variantDescription;
            VehicleYear = vehicleYear;
            BodyStyleID = bodyStyleID;
            SeatsNum = seatsNum;
            DoorsNum = doorsNum;
            BodyStyleCaption = bodyStyleCaption;
            TransmissionCaption = transmissionCaption;
            ExteriorColourCaption = exteriorColourCaption;
            FuelTypeCaption = fuelTypeCaption;
            EngineSize = engineSize;
            EngineSizeUnitCaption = engineSizeUnitCaption;
            AvailabilityStatusID = availabilityStatusID;
            AvailabilityStatusCaption = availabilityStatusCaption;
            VehicleTransmissionType = vehicleTransmissionType;
            OdometerReading = odometerReading;
            WholesalePrice = wholesalePrice;
            DefaultImageName = defaultImageName;
            AccountID = accountID;
            AccountCaption = accountCaption;
            PreferredSupplier = preferredSupplier;
            DealershipID = dealershipID;
            DealershipCaption = dealershipCaption;
            RegionID = regionID;
            RegionCaption = regionCaption;
            Shortlisted = shortlisted;
            SaleStatus = saleStatus;
            IsActive = isActive;
            HasOutgoingOffer = hasOutgoingOffer;
            IncomingOfferCount = incomingOfferCount;
            UnansweredQuestionCount = unansweredQuestionCount;
            MyVehicle = myVehicle;
            RecommendationRating = recommendationRating;
            NotYetComplied = notYetComplied;
            PendingOfferAmount = pendingOfferAmount;
            AcceptedOfferAmount = acceptedOfferAmount;
            AcceptedBuyNowAmount = acceptedBuyNowAmount;
            RejectedOfferAmount = rejectedOfferAmount;
            // CustomInit runs after all 44 assignments, so any value it sets replaces the matching
            // argument. If no other part of the partial class implements it, the call does nothing
            // and the arguments stand.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Each PropertyName string fixes the JSON field independently of the C# name. Renaming a
        /// property leaves the JSON format unchanged, while editing a PropertyName string changes
        /// the field that clients must send and read.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// The dates are nullable, so a missing or null "createdDate" stays null rather than
        /// becoming DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Title is a plain string that may be null or empty, and nothing here builds it from the
        /// manufacturer, model or variant fields.
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// ManufacturerID and ManufacturerCaption are set independently, and nothing ties the
        /// caption to the ID, so the pair can disagree if only one is set. The same holds for the
        /// body style, availability status, account, dealership and region pairs.
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }

        [JsonProperty(PropertyName = "manufacturerCaption")]
        public string ManufacturerCaption { get; set; }

        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }

        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }

        /// <summary>
        /// VehicleYear has no range check, so 0 or any other int is stored as sent.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        [JsonProperty(PropertyName = "bodyStyleID")]
        public int? BodyStyleID { get; set; }

        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }

        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }

        [JsonProperty(PropertyName = "bodyStyleCaption")]
        public string BodyStyleCaption { get; set; }

        [JsonProperty(PropertyName = "transmissionCaption")]
        public string TransmissionCaption { get; set; }

        [JsonProperty(PropertyName = "exteriorColourCaption")]
        public string ExteriorColourCaption { get; set; }

        [JsonProperty(PropertyName = "fuelTypeCaption")]
        public string FuelTypeCaption { get; set; }

        /// <summary>
        /// EngineSize carries only a number, and the separate EngineSizeUnitCaption string is not
        /// applied to it anywhere here.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public double? EngineSize { get; set; }

        [JsonProperty(PropertyName = "engineSizeUnitCaption")]
        public string EngineSizeUnitCaption { get; set; }

        [JsonProperty(PropertyName = "availabilityStatusID")]
        public int? AvailabilityStatusID { get; set; }

        [JsonProperty(PropertyName = "availabilityStatusCaption")]
        public string AvailabilityStatusCaption { get; set; }

        /// <summary>
        /// VehicleTransmissionType is a separate string from TransmissionCaption, and this class
        /// does not keep the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleTransmissionType")]
        public string VehicleTransmissionType { get; set; }

        /// <summary>
        /// OdometerReading is an int?, so a JSON value above 2,147,483,647 makes deserialization
        /// fail instead of being clamped.
        /// </summary>
        [JsonProperty(PropertyName = "odometerReading")]
        public int? OdometerReading { get; set; }

        /// <summary>
        /// WholesalePrice and the offer amounts below are double?, so values such as 0.1 are held
        /// as binary floating point, and sums of them may not be exact to two decimal places.
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePrice")]
        public double? WholesalePrice { get; set; }

        [JsonProperty(PropertyName = "defaultImageName")]
        public string DefaultImageName { get; set; }

        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        [JsonProperty(PropertyName = "accountCaption")]
        public string AccountCaption { get; set; }

        /// <summary>
        /// Flags such as PreferredSupplier are bool?, so they have three states: true, false, and
        /// null when the JSON omits the field. A check like == true treats null as false, but !=
        /// false treats it as true.
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        [JsonProperty(PropertyName = "dealershipCaption")]
        public string DealershipCaption { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }

        [JsonProperty(PropertyName = "saleStatus")]
        public string SaleStatus { get; set; }

        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        [JsonProperty(PropertyName = "hasOutgoingOffer")]
        public bool? HasOutgoingOffer { get; set; }

        /// <summary>
        /// IncomingOfferCount and UnansweredQuestionCount are stored as sent rather than counted
        /// from any list, and nothing rejects negative values.
        /// </summary>
        [JsonProperty(PropertyName = "incomingOfferCount")]
        public int? IncomingOfferCount { get; set; }

        [JsonProperty(PropertyName = "unansweredQuestionCount")]
        public int? UnansweredQuestionCount { get; set; }

        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }

        /// <summary>
        /// RecommendationRating has no scale or range enforced here, so any double that
        /// deserializes is stored.
        /// </summary>
        [JsonProperty(PropertyName = "recommendationRating")]
        public double? RecommendationRating { get; set; }

        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }

        /// <summary>
        /// The four offer amounts are separate nullable values with no rule linking them. For
        /// example, PendingOfferAmount 15000 and AcceptedOfferAmount 14500 can coexist, and null
        /// means the field was absent rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "pendingOfferAmount")]
        public double? PendingOfferAmount { get; set; }

        [JsonProperty(PropertyName = "acceptedOfferAmount")]
        public double? AcceptedOfferAmount { get; set; }

        [JsonProperty(PropertyName = "acceptedBuyNowAmount")]
        public double? AcceptedBuyNowAmount { get; set; }

        [JsonProperty(PropertyName = "rejectedOfferAmount")]
        public double? RejectedOfferAmount { get; set; }

    }
}
