using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    public partial class DTOVehicleResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleResult"/> class.
        /// </summary>
        public DTOVehicleResult()
        {
            // customInit is a partial method, so a call with no implementation anywhere in the
            // class is removed by the C# compiler. Keep this call so Newtonsoft.Json, which builds
            // instances through this parameterless constructor, still runs any custom setup.
            customInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleResult"/> class.
        /// </summary>
        public DTOVehicleResult(int? vehicleID = default(int?), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), string title = default(string), int? manufacturerID = default(int?), string manufacturerCaption = default(string), string modelDescription = default(string), string variantDescription = default(string), int? vehicleYear = default(int?), int? bodyStyleID = default(int?), string bodyStyleDescription = default(string), int? seatsNum = default(int?), int? doorsNum = default(int?), string bodyStyleCaption = default(string), string fuelTypeCaption = default(string), string transmissionCaption = default(string), string exteriorColourCaption = default(string), double? engineSize = default(double?), string engineSizeUnitCaption = default(string), int? availabilityStatusID = default(int?), string availabilityStatusCaption = default(string), int? odometerReading = default(int?), double? wholesalePrice = default(double?), string defaultImageName = default(string), int? accountID = default(int?), string accountCaption = default(string), bool? preferredSupplier = default(bool?), int? dealershipID = default(int?), string dealershipCaption = default(string), int? regionID = default(int?), string regionCaption = default(string), bool? shortlisted = default(bool?), int? saleStatus = default(int?), bool? isActive = default(bool?), bool? hasOutgoingOffer = default(bool?), int? incomingOfferCount = default(int?), int? unansweredQuestionCount = default(int?), bool? myVehicle = default(bool?), int? recommendationRating = default(int?), bool? notYetComplied = default(bool?), double? pendingOfferAmount = default(double?), double? acceptedOfferAmount = default(double?), double? acceptedBuyNowAmount = default(double?), double? rejectedOfferAmount = default(double?), double? withdrawnOfferAmount = default(double?))
        {
            // Every parameter defaults to null, so a caller who names only a few arguments gets
            // null for the rest. No argument is checked here: negative counts, prices or years are
            // stored as given.
            VehicleID = vehicleID;
            // Both dates stay null when omitted. Their DateTimeKind is whatever the caller or the
            // JSON reader supplied, and no conversion to UTC or local time happens here.
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            Title = title;
            ManufacturerID = manufacturerID;
            ManufacturerCaption = manufacturerCaption;
            ModelDescription = modelDescription;
            VariantDescription = variantDescription;
            VehicleYear = vehicleYear;
            BodyStyleID = bodyStyleID;
            BodyStyleDescription = bodyStyleDescription;
            SeatsNum = seatsNum;
            DoorsNum = doorsNum;
            BodyStyleCaption = bodyStyleCaption;
            FuelTypeCaption = fuelTypeCaption;
            TransmissionCaption = transmissionCaption;
            ExteriorColourCaption = exteriorColourCaption;
            EngineSize = engineSize;
            EngineSizeUnitCaption = engineSizeUnitCaption;
            AvailabilityStatusID = availabilityStatusID;
            AvailabilityStatusCaption = availabilityStatusCaption;
            OdometerReading = odometerReading;
            // WholesalePrice and the five offer amounts below are doubles. Sums of them can pick
            // up binary rounding, so round before showing or comparing totals; for example, 0.1 +
            // 0.2 gives 0.30000000000000004.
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
            // SaleStatus and AvailabilityStatusID are plain ints with no enum behind them here.
            // Any value the service sends is accepted without a range check.
            SaleStatus = saleStatus;
            IsActive = isActive;
            HasOutgoingOffer = hasOutgoingOffer;
            // IncomingOfferCount and the offer amounts are set independently. Nothing here keeps a
            // count and its matching amounts consistent with each other.
            IncomingOfferCount = incomingOfferCount;
            UnansweredQuestionCount = unansweredQuestionCount;
            MyVehicle = myVehicle;
            RecommendationRating = recommendationRating;
            NotYetComplied = notYetComplied;
            PendingOfferAmount = pendingOfferAmount;
            AcceptedOfferAmount = acceptedOfferAmount;
            AcceptedBuyNowAmount = acceptedBuyNowAmount;
            RejectedOfferAmount = rejectedOfferAmount;
            WithdrawnOfferAmount = withdrawnOfferAmount;
            // customInit runs last so that any custom setup sees every value assigned above.
            // Moving it earlier would let the assignments overwrite what it sets.
            customInit();
        }
    
        /// <summary>
        /// With no implementing declaration, this method and every call to it compile away. An
        /// implementation must return void and must not change the parameter list.
        /// </summary>
        partial void customInit();

        /// <summary>
        /// Gets or Sets VehicleID
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Gets or Sets CreatedDate
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or Sets UpdatedDate
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets ManufacturerID
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }

        /// <summary>
        /// Gets or Sets ManufacturerCaption
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerCaption")]
        public string ManufacturerCaption { get; set; }

        /// <summary>
        /// Gets or Sets ModelDescription
        /// </summary>
        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }

        /// <summary>
        /// Gets or Sets VariantDescription
        /// </summary>
        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }

        /// <summary>
        /// Gets or Sets VehicleYear
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        /// <summary>
        /// Gets or Sets BodyStyleID
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleID")]
        public int? BodyStyleID { get; set; }

        /// <summary>
        /// Gets or Sets BodyStyleDescription
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleDescription")]
        public string BodyStyleDescription { get; set; }

        /// <summary>
        /// Gets or Sets SeatsNum
        /// </summary>
        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }

        /// <summary>
        /// Gets or Sets DoorsNum
        /// </summary>
        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }

        /// <summary>
        /// Gets or Sets BodyStyleCaption
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleCaption")]
        public string BodyStyleCaption { get; set; }

        /// <summary>
        /// Gets or Sets FuelTypeCaption
        /// </summary>
        [JsonProperty(PropertyName = "fuelTypeCaption")]
        public string FuelTypeCaption { get; set; }

        /// <summary>
        /// Gets or Sets TransmissionCaption
        /// </summary>
        [JsonProperty(PropertyName = "transmissionCaption")]
        public string TransmissionCaption { get; set; }

        /// <summary>
        /// Gets or Sets ExteriorColourCaption
        /// </summary>
        [JsonProperty(PropertyName = "exteriorColourCaption")]
        public string ExteriorColourCaption { get; set; }

        /// <summary>
        /// Gets or Sets EngineSize
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public double? EngineSize { get; set; }

        /// <summary>
        /// Gets or Sets EngineSizeUnitCaption
        /// </summary>
        [JsonProperty(PropertyName = "engineSizeUnitCaption")]
        public string EngineSizeUnitCaption { get; set; }

        /// <summary>
        /// Gets or Sets AvailabilityStatusID
        /// </summary>
        [JsonProperty(PropertyName = "availabilityStatusID")]
        public int? AvailabilityStatusID { get; set; }

        /// <summary>
        /// Gets or Sets AvailabilityStatusCaption
        /// </summary>
        [JsonProperty(PropertyName = "availabilityStatusCaption")]
        public string AvailabilityStatusCaption { get; set; }

        /// <summary>
        /// Gets or Sets OdometerReading
        /// </summary>
        [JsonProperty(PropertyName = "odometerReading")]
        public int? OdometerReading { get; set; }

        /// <summary>
        /// Gets or Sets WholesalePrice
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePrice")]
        public double? WholesalePrice { get; set; }

        /// <summary>
        /// Gets or Sets DefaultImageName
        /// </summary>
        [JsonProperty(PropertyName = "defaultImageName")]
        public string DefaultImageName { get; set; }

        /// <summary>
        /// Gets or Sets AccountID
        /// </summary>
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Gets or Sets AccountCaption
        /// </summary>
        [JsonProperty(PropertyName = "accountCaption")]
        public string AccountCaption { get; set; }

        /// <summary>
        /// Gets or Sets PreferredSupplier
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        /// <summary>
        /// Gets or Sets DealershipID
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        /// <summary>
        /// Gets or Sets DealershipCaption
        /// </summary>
        [JsonProperty(PropertyName = "dealershipCaption")]
        public string DealershipCaption { get; set; }

        /// <summary>
        /// Gets or Sets RegionID
        /// </summary>
        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        /// <summary>
        /// Gets or Sets RegionCaption
        /// </summary>
        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        /// <summary>
        /// Gets or Sets Shortlisted
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }

        /// <summary>
        /// Gets or Sets SaleStatus
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public int? SaleStatus { get; set; }

        /// <summary>
        /// Gets or Sets IsActive
        /// </summary>
        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Gets or Sets HasOutgoingOffer
        /// </summary>
        [JsonProperty(PropertyName = "hasOutgoingOffer")]
        public bool? HasOutgoingOffer { get; set; }

        /// <summary>
        /// Gets or Sets IncomingOfferCount
        /// </summary>
        [JsonProperty(PropertyName = "incomingOfferCount")]
        public int? IncomingOfferCount { get; set; }

        /// <summary>
        /// Gets or Sets UnansweredQuestionCount
        /// </summary>
        [JsonProperty(PropertyName = "unansweredQuestionCount")]
        public int? UnansweredQuestionCount { get; set; }

        /// <summary>
        /// Gets or Sets MyVehicle
        /// </summary>
        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }

        /// <summary>
        /// Gets or Sets RecommendationRating
        /// </summary>
        [JsonProperty(PropertyName = "recommendationRating")]
        public int? RecommendationRating { get; set; }

        /// <summary>
        /// Gets or Sets NotYetComplied
        /// </summary>
        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }

        /// <summary>
        /// Gets or Sets PendingOfferAmount
        /// </summary>
        [JsonProperty(PropertyName = "pendingOfferAmount")]
        public double? PendingOfferAmount { get; set; }

        /// <summary>
        /// Gets or Sets AcceptedOfferAmount
        /// </summary>
        [JsonProperty(PropertyName = "acceptedOfferAmount")]
        public double? AcceptedOfferAmount { get; set; }

        /// <summary>
        /// Gets or Sets AcceptedBuyNowAmount
        /// </summary>
        [JsonProperty(PropertyName = "acceptedBuyNowAmount")]
        public double? AcceptedBuyNowAmount { get; set; }

        /// <summary>
        /// Gets or Sets RejectedOfferAmount
        /// </summary>
        [JsonProperty(PropertyName = "rejectedOfferAmount")]
        public double? RejectedOfferAmount { get; set; }

        /// <summary>
        /// Gets or Sets WithdrawnOfferAmount
        /// </summary>
        [JsonProperty(PropertyName = "withdrawnOfferAmount")]
        public double? WithdrawnOfferAmount { get; set; }

    }
}
