using Newtonsoft.Json;
using System;
using System.Linq;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Properties of a Remarketing Vehicle.  This entity contains primary identifier information about a vehicle.
    /// 
    /// For a complete set of the Vehicle's attributes, request a Vehicle:Get.
    /// </summary>
    public class DTOVehicleResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleResult class.
        /// </summary>
        public DTOVehicleResult() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleResult class.
        /// </summary>
        public DTOVehicleResult(int? vehicleID = default(int?), DateTime? createdDate = default(DateTime?), DateTime? updatedDate = default(DateTime?), string title = default(string), int? manufacturerID = default(int?), string manufacturerCaption = default(string), string modelDescription = default(string), string variantDescription = default(string), int? vehicleYear = default(int?), int? bodyStyleID = default(int?), string bodyStyleDescription = default(string), int? seatsNum = default(int?), int? doorsNum = default(int?), string bodyStyleCaption = default(string), string fuelTypeCaption = default(string), string transmissionCaption = default(string), string exteriorColourCaption = default(string), double? engineSize = default(double?), string engineSizeUnitCaption = default(string), int? availabilityStatusID = default(int?), string availabilityStatusCaption = default(string), int? odometerReading = default(int?), double? wholesalePrice = default(double?), string defaultImageName = default(string), int? accountID = default(int?), string accountCaption = default(string), bool? preferredSupplier = default(bool?), int? dealershipID = default(int?), string dealershipCaption = default(string), int? regionID = default(int?), string regionCaption = default(string), bool? shortlisted = default(bool?), int? saleStatus = default(int?), bool? isActive = default(bool?), bool? hasOutgoingOffer = default(bool?), int? incomingOfferCount = default(int?), int? unansweredQuestionCount = default(int?), bool? myVehicle = default(bool?), int? recommendationRating = default(int?), bool? notYetComplied = default(bool?), double? pendingOfferAmount = default(double?), double? acceptedOfferAmount = default(double?), double? acceptedBuyNowAmount = default(double?), double? rejectedOfferAmount = default(double?), double? withdrawnOfferAmount = default(double?))
        {
            // Each argument is stored as given; nothing here keeps the ID fields and their caption
            // fields in step.
            VehicleID = vehicleID;
            // Per the notes below these dates are server local time, not UTC.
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
            WholesalePrice = wholesalePrice;
            DefaultImageName = defaultImageName;
            AccountID = accountID;
            AccountCaption = accountCaption;
            PreferredSupplier = preferredSupplier;
            DealershipID = dealershipID;
            DealershipCaption = dealershipCaption;
            // Per the notes below, only some responses fill the region fields, so expect null
            // elsewhere.
            RegionID = regionID;
            RegionCaption = regionCaption;
            Shortlisted = shortlisted;
            // Plain int lookup id rather than an enum, so new server values still deserialize.
            SaleStatus = saleStatus;
            IsActive = isActive;
            HasOutgoingOffer = hasOutgoingOffer;
            IncomingOfferCount = incomingOfferCount;
            // A null count means the value was not sent; it does not mean zero.
            UnansweredQuestionCount = unansweredQuestionCount;
            MyVehicle = myVehicle;
            // Per the note below, a value of 0 to 10; the setter does not enforce that range.
            RecommendationRating = recommendationRating;
            NotYetComplied = notYetComplied;
            // The five amount totals are nullable doubles that may be absent, and summing doubles
            // can carry small rounding errors.
            PendingOfferAmount = pendingOfferAmount;
            AcceptedOfferAmount = acceptedOfferAmount;
            AcceptedBuyNowAmount = acceptedBuyNowAmount;
            RejectedOfferAmount = rejectedOfferAmount;
            WithdrawnOfferAmount = withdrawnOfferAmount;
        }

        /// <summary>
        /// System identified ID (key) for the relevant vehicle.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Date that this record was created.  (Local Server Time)
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date that this record was last updated.  (Local Server Time)
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Short description of this vehicle.  For example: "2008 TOYOTA COROLLA"
        /// For a complete vehicle description request a Vehicle:Get call.
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// Identifer of the manufacturer related to this vehicle
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }

        /// <summary>
        /// Text value of the manufacturer identified by manufacturerID
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerCaption")]
        public string ManufacturerCaption { get; set; }

        /// <summary>
        /// Gets or sets the description of the vehicle model
        /// </summary>
        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }

        /// <summary>
        /// Pairs with ModelDescription and ManufacturerCaption to make up the full vehicle name.
        /// </summary>
        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }

        /// <summary>
        /// The model year of the vehicle
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        /// <summary>
        /// Identifier of the body style of the vehicle
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleID")]
        public int? BodyStyleID { get; set; }

        /// <summary>
        /// Gets or sets the description of the vehicle body style (from Auto Care / Redbook)
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleDescription")]
        public string BodyStyleDescription { get; set; }

        /// <summary>
        /// Gets or sets the number of seats in the vehicle
        /// </summary>
        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }

        /// <summary>
        /// Gets or sets the number of doors in the vehicle
        /// </summary>
        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }

        /// <summary>
        /// Gets or sets bodyStyleId caption or value
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleCaption")]
        public string BodyStyleCaption { get; set; }

        /// <summary>
        /// Gets or sets fuelTypeId caption or value
        /// </summary>
        [JsonProperty(PropertyName = "fuelTypeCaption")]
        public string FuelTypeCaption { get; set; }

        /// <summary>
        /// Gets or sets transmissionId caption or value
        /// </summary>
        [JsonProperty(PropertyName = "transmissionCaption")]
        public string TransmissionCaption { get; set; }

        /// <summary>
        /// Gets or sets exteriorColourId caption or value
        /// </summary>
        [JsonProperty(PropertyName = "exteriorColourCaption")]
        public string ExteriorColourCaption { get; set; }

        /// <summary>
        /// A double, whereas DTOVehicleCheckVehicle keeps engine size as a string; the unit text is
        /// in EngineSizeUnitCaption.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public double? EngineSize { get; set; }

        /// <summary>
        /// Gets or sets engineSize caption or value
        /// </summary>
        [JsonProperty(PropertyName = "engineSizeUnitCaption")]
        public string EngineSizeUnitCaption { get; set; }

        /// <summary>
        /// Identifier of this vehicle's current availability status.
        /// </summary>
        [JsonProperty(PropertyName = "availabilityStatusID")]
        public int? AvailabilityStatusID { get; set; }

        /// <summary>
        /// Text value of the availability status identified by availabilityStatusID
        /// </summary>
        [JsonProperty(PropertyName = "availabilityStatusCaption")]
        public string AvailabilityStatusCaption { get; set; }

        /// <summary>
        /// Nullable int, so a missing reading is null rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "odometerReading")]
        public int? OdometerReading { get; set; }

        /// <summary>
        /// Stored as a double, so treat it as approximate when comparing prices.
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePrice")]
        public double? WholesalePrice { get; set; }

        /// <summary>
        /// Holds only an image name, not a full path or address.
        /// </summary>
        [JsonProperty(PropertyName = "defaultImageName")]
        public string DefaultImageName { get; set; }

        /// <summary>
        /// System identified ID (key) of the owning account.
        /// </summary>
        [JsonProperty(PropertyName = "accountID")]
        public int? AccountID { get; set; }

        /// <summary>
        /// Gets or sets the text value of the owning account
        /// </summary>
        [JsonProperty(PropertyName = "accountCaption")]
        public string AccountCaption { get; set; }

        /// <summary>
        /// Gets or sets if this is a preferred supplier or not
        /// </summary>
        [JsonProperty(PropertyName = "preferredSupplier")]
        public bool? PreferredSupplier { get; set; }

        /// <summary>
        /// System identified ID (key) of the owning dealership.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipID")]
        public int? DealershipID { get; set; }

        /// <summary>
        /// Gets or sets text value of the owning dealership
        /// </summary>
        [JsonProperty(PropertyName = "dealershipCaption")]
        public string DealershipCaption { get; set; }

        /// <summary>
        /// Gets or sets region id.
        /// 
        /// Note this value is only present in ResultSummaryVehicle objects.
        /// </summary>
        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        /// <summary>
        /// Gets or sets the text value of the region in which the owning dealership is situated.
        /// 
        /// Note this value is only present in ResultSummaryVehicle objects.
        /// </summary>
        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        /// <summary>
        /// Nullable flag: null means the JSON did not carry it, not that the vehicle is off the
        /// shortlist.
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }

        /// <summary>
        /// Gets or sets lookup id of vehicle sale status. See saleStatus list from MetaData call for lookup id’s and captions.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public int? SaleStatus { get; set; }

        /// <summary>
        /// A missing flag stays null rather than false; check HasValue before using it in a
        /// condition.
        /// </summary>
        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Nullable, like the other status flags on this object.
        /// </summary>
        [JsonProperty(PropertyName = "hasOutgoingOffer")]
        public bool? HasOutgoingOffer { get; set; }

        /// <summary>
        /// Gets or sets the total number of incoming offers regardless of status
        /// </summary>
        [JsonProperty(PropertyName = "incomingOfferCount")]
        public int? IncomingOfferCount { get; set; }

        /// <summary>
        /// Gets or sets the unanswered question count
        /// </summary>
        [JsonProperty(PropertyName = "unansweredQuestionCount")]
        public int? UnansweredQuestionCount { get; set; }

        /// <summary>
        /// Gets or sets whether the seller is one of the buyer’s own vehicles or not
        /// </summary>
        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }

        /// <summary>
        /// Gets or sets the relative score based on various criteria
        /// The value will be 0-10
        /// </summary>
        [JsonProperty(PropertyName = "recommendationRating")]
        public int? RecommendationRating { get; set; }

        /// <summary>
        /// Gets or sets whether the offered seller has compliance window or does not
        /// </summary>
        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }

        /// <summary>
        /// Total offered amount for PENDING offers (in default currency)
        /// </summary>
        [JsonProperty(PropertyName = "pendingOfferAmount")]
        public double? PendingOfferAmount { get; set; }

        /// <summary>
        /// Total offered amount for ACCEPTED offers (in default currency)
        /// </summary>
        [JsonProperty(PropertyName = "acceptedOfferAmount")]
        public double? AcceptedOfferAmount { get; set; }

        /// <summary>
        /// Total offered amount for ACCEPTED "Buy Now" offers (in default currency)
        /// </summary>
        [JsonProperty(PropertyName = "acceptedBuyNowAmount")]
        public double? AcceptedBuyNowAmount { get; set; }

        /// <summary>
        /// Total offered amount for REJECTED offers (in default currency)
        /// </summary>
        [JsonProperty(PropertyName = "rejectedOfferAmount")]
        public double? RejectedOfferAmount { get; set; }

        /// <summary>
        /// Total offered amount for WITHDRAWN offers (in default currency)
        /// </summary>
        [JsonProperty(PropertyName = "withdrawnOfferAmount")]
        public double? WithdrawnOfferAmount { get; set; }
    }
}
