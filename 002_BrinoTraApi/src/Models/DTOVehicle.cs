/*
 * Carries one vehicle listing as a flat set of nullable properties that Newtonsoft.Json reads and
 * writes under the fixed camelCase keys given by each JsonProperty attribute. An instance comes
 * from one of two constructors. The empty one is what Json.NET uses when deserializing, before it
 * sets each property from its key. The long one gives every parameter a null default, so callers
 * pass any subset by name. The class holds no logic or validation, and nested data sits in other
 * DTO types for the dealership, images, shortlist and comments.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Every value-type property is nullable, so a missing JSON key, an explicit JSON null and a
    /// value never set all read back as null and can't be told apart from the object alone.
    /// </summary>
    public class DTOVehicle
    {
        /// <summary>
        /// Leaves every property null. Json.NET picks a public parameterless constructor by default
        /// and then fills properties by key. Without this constructor it would fall back to the
        /// parameterized one and match JSON keys to parameter names instead.
        /// </summary>
        public DTOVehicle()
        {
        }

        /// <summary>
        /// Every parameter is optional, so a call such as new DTOVehicle(vehicleID: 5, title:
        /// "Sedan") sets those two properties and leaves the other eighty-odd null. Arguments
        /// passed by position bind in declaration order, so inserting a new parameter mid-list
        /// would silently shift any positional call.
        /// </summary>
        public DTOVehicle(int? vehicleID = null, string url = null, int? manufacturerID = null, string manufacturerDescription = null, string manufacturerDisplay = null, string makeDisplay = null, string modelDescription = null, string variantDescription = null, int? vehicleYear = null, int? bodyStyleID = null, string bodyStyleDisplay = null, string vin = null, string chassisNum = null, double? fuelStarRating = null, double? fuelYearlyCost = null, string fuelMileage = null, string fuelNote = null, string fuelReference = null, DateTime? fuelLastQuery = null, DateTime? eta = null, int? countryRegisteredID = null, object countryRegistered = null, int? countryLocationID = null, int? yearRegistered = null, bool? isImportedDamaged = null, bool? isSecurityRegistered = null, int? exteriorColourID = null, string exteriorColourDescription = null, string extColourDisplay = null, int? interiorColourID = null, string interiorColourDescription = null, string intColourDisplay = null, int? doorsNum = null, int? seatsNum = null, string featuresDescription = null, double? engineSize = null, int? engineSizeUnitID = null, string engineSizeUnitDisplay = null, int? fuelTypeID = null, string fuelTypeDisplay = null, int? transmissionID = null, string transmissionDescription = null, string transmissionDisplay = null, int? turboID = null, string turboDisplay = null, int? odometerStatusID = null, int? odometerReading = null, string title = null, string tagline = null, string detail = null, int? availabilityStatusID = null, string availabilityStatusDisplay = null, DateTime? onYardArrivalDate = null, double? wholesalePrice = null, string nzPlateNum = null, string defaultImageName = null, bool? isImported = null, DTODealershipResult dealership = null, double? retailPrice = null, double? specialPrice = null, IList<DTOImageFilePath> imageFilePaths = null, string dealershipRegion = null, int? regionID = null, string regionCaption = null, string displayText = null, DateTime? createdDate = null, DateTime? updatedDate = null, bool? shortlisted = null, DTOAccountVehicleShortlist shortlist = null, int? saleStatus = null, IList<DTOVehicleComment> comments = null, bool? isActive = null, int? soldStatus = null, bool? myVehicle = null, double? recommendationRating = null, bool? notYetComplied = null, bool? priceIncludesDelivery = null, double? auctionGrade = null, string auctionSheetUrl = null, string clientStockId = null, double? electricBatteryPower = null, int? electricBatteryRange = null, double? electricBatteryHealth = null)
        {
            // Each assignment copies its argument straight to the matching property, with no check
            // or conversion. Nulls, empty strings, negative numbers and out-of-range years are
            // stored exactly as given.
            VehicleID = vehicleID;
            Url = url;
            ManufacturerID = manufacturerID;
            ManufacturerDescription = manufacturerDescription;
            ManufacturerDisplay = manufacturerDisplay;
            MakeDisplay = makeDisplay;
            ModelDescription = modelDescription;
            VariantDescription = variantDescription;
            VehicleYear = vehicleYear;
            BodyStyleID = bodyStyleID;
            BodyStyleDisplay = bodyStyleDisplay;
            Vin = vin;
            ChassisNum = chassisNum;
            FuelStarRating = fuelStarRating;
            FuelYearlyCost = fuelYearlyCost;
            FuelMileage = fuelMileage;
            FuelNote = fuelNote;
            FuelReference = fuelReference;
            FuelLastQuery = fuelLastQuery;
            Eta = eta;
            CountryRegisteredID = countryRegisteredID;
            CountryRegistered = countryRegistered;
            CountryLocationID = countryLocationID;
            YearRegistered = yearRegistered;
            IsImportedDamaged = isImportedDamaged;
            IsSecurityRegistered = isSecurityRegistered;
            ExteriorColourID = exteriorColourID;
            ExteriorColourDescription = exteriorColourDescription;
            ExtColourDisplay = extColourDisplay;
            InteriorColourID = interiorColourID;
            InteriorColourDescription = interiorColourDescription;
            IntColourDisplay = intColourDisplay;
            DoorsNum = doorsNum;
            SeatsNum = seatsNum;
            FeaturesDescription = featuresDescription;
            EngineSize = engineSize;
            EngineSizeUnitID = engineSizeUnitID;
            EngineSizeUnitDisplay = engineSizeUnitDisplay;
            FuelTypeID = fuelTypeID;
            FuelTypeDisplay = fuelTypeDisplay;
            TransmissionID = transmissionID;
            TransmissionDescription = transmissionDescription;
            TransmissionDisplay = transmissionDisplay;
            TurboID = turboID;
            TurboDisplay = turboDisplay;
            OdometerStatusID = odometerStatusID;
            OdometerReading = odometerReading;
            Title = title;
            Tagline = tagline;
            Detail = detail;
            AvailabilityStatusID = availabilityStatusID;
            AvailabilityStatusDisplay = availabilityStatusDisplay;
            OnYardArrivalDate = onYardArrivalDate;
            WholesalePrice = wholesalePrice;
            NzPlateNum = nzPlateNum;
            DefaultImageName = defaultImageName;
            IsImported = isImported;
            // The dealership object is stored by reference, so the caller and this DTO share one
            // instance and edits through either are seen by both.
            Dealership = dealership;
            RetailPrice = retailPrice;
            SpecialPrice = specialPrice;
            // The list instance itself is stored, not copied, so items the caller later adds or
            // removes also appear here. The same holds for Comments below.
            ImageFilePaths = imageFilePaths;
            DealershipRegion = dealershipRegion;
            RegionID = regionID;
            RegionCaption = regionCaption;
            DisplayText = displayText;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            Shortlisted = shortlisted;
            Shortlist = shortlist;
            SaleStatus = saleStatus;
            Comments = comments;
            IsActive = isActive;
            SoldStatus = soldStatus;
            MyVehicle = myVehicle;
            RecommendationRating = recommendationRating;
            NotYetComplied = notYetComplied;
            PriceIncludesDelivery = priceIncludesDelivery;
            AuctionGrade = auctionGrade;
            AuctionSheetUrl = auctionSheetUrl;
            ClientStockId = clientStockId;
            ElectricBatteryPower = electricBatteryPower;
            ElectricBatteryRange = electricBatteryRange;
            ElectricBatteryHealth = electricBatteryHealth;
        }

        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }
        /// <summary>
        /// Stored as plain text; no URI parsing or format check happens here.
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }
        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }
        [JsonProperty(PropertyName = "manufacturerDescription")]
        public string ManufacturerDescription { get; set; }
        [JsonProperty(PropertyName = "manufacturerDisplay")]
        public string ManufacturerDisplay { get; set; }
        [JsonProperty(PropertyName = "makeDisplay")]
        public string MakeDisplay { get; set; }
        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }
        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }
        /// <summary>
        /// A bare integer with no range check; a value such as 0 or 9999 is accepted as is.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }
        [JsonProperty(PropertyName = "bodyStyleID")]
        public int? BodyStyleID { get; set; }
        /// <summary>
        /// Bodystyle String
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyleDisplay")]
        public string BodyStyleDisplay { get; set; }
        /// <summary>
        /// Both identifiers are free strings kept side by side; nothing here requires either one or
        /// checks length or characters.
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }
        [JsonProperty(PropertyName = "chassisNum")]
        public string ChassisNum { get; set; }
        /// <summary>
        /// The star rating and yearly cost are doubles, while mileage, note and reference are text.
        /// Only the first two can be compared or sorted numerically without parsing.
        /// </summary>
        [JsonProperty(PropertyName = "fuelStarRating")]
        public double? FuelStarRating { get; set; }
        [JsonProperty(PropertyName = "fuelYearlyCost")]
        public double? FuelYearlyCost { get; set; }
        [JsonProperty(PropertyName = "fuelMileage")]
        public string FuelMileage { get; set; }
        [JsonProperty(PropertyName = "fuelNote")]
        public string FuelNote { get; set; }
        [JsonProperty(PropertyName = "fuelReference")]
        public string FuelReference { get; set; }
        /// <summary>
        /// Under default settings Json.NET parses ISO 8601 text into these DateTime values. The
        /// resulting Kind depends on whether the text carries a zone, so a value with no zone is
        /// Unspecified rather than UTC.
        /// </summary>
        [JsonProperty(PropertyName = "fuelLastQuery")]
        public DateTime? FuelLastQuery { get; set; }
        [JsonProperty(PropertyName = "eta")]
        public DateTime? Eta { get; set; }
        [JsonProperty(PropertyName = "countryRegisteredID")]
        public int? CountryRegisteredID { get; set; }
        /// <summary>
        /// Typed as object, so Json.NET fills it with whatever the JSON holds: a nested object
        /// arrives as a JObject, and a number or string as a primitive. Readers must check the
        /// runtime type before use.
        /// </summary>
        [JsonProperty(PropertyName = "countryRegistered")]
        public object CountryRegistered { get; set; }
        [JsonProperty(PropertyName = "countryLocationID")]
        public int? CountryLocationID { get; set; }
        [JsonProperty(PropertyName = "yearRegistered")]
        public int? YearRegistered { get; set; }
        [JsonProperty(PropertyName = "isImportedDamaged")]
        public bool? IsImportedDamaged { get; set; }
        [JsonProperty(PropertyName = "isSecurityRegistered")]
        public bool? IsSecurityRegistered { get; set; }
        [JsonProperty(PropertyName = "exteriorColourID")]
        public int? ExteriorColourID { get; set; }
        [JsonProperty(PropertyName = "exteriorColourDescription")]
        public string ExteriorColourDescription { get; set; }
        /// <summary>
        /// The colour ID, description and display text are three independent values. Nothing here
        /// keeps them in step when one changes.
        /// </summary>
        [JsonProperty(PropertyName = "extColourDisplay")]
        public string ExtColourDisplay { get; set; }
        [JsonProperty(PropertyName = "interiorColourID")]
        public int? InteriorColourID { get; set; }
        [JsonProperty(PropertyName = "interiorColourDescription")]
        public string InteriorColourDescription { get; set; }
        [JsonProperty(PropertyName = "intColourDisplay")]
        public string IntColourDisplay { get; set; }
        /// <summary>
        /// Door and seat counts accept any int, including zero or negatives.
        /// </summary>
        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }
        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }
        [JsonProperty(PropertyName = "featuresDescription")]
        public string FeaturesDescription { get; set; }
        /// <summary>
        /// The size has no fixed unit of its own; the unit travels in EngineSizeUnitID and
        /// EngineSizeUnitDisplay. A size of 2.0 in one unit and 2000 in another can't be compared
        /// without consulting both unit fields.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public double? EngineSize { get; set; }
        [JsonProperty(PropertyName = "engineSizeUnitID")]
        public int? EngineSizeUnitID { get; set; }
        [JsonProperty(PropertyName = "engineSizeUnitDisplay")]
        public string EngineSizeUnitDisplay { get; set; }
        [JsonProperty(PropertyName = "fuelTypeID")]
        public int? FuelTypeID { get; set; }
        [JsonProperty(PropertyName = "fuelTypeDisplay")]
        public string FuelTypeDisplay { get; set; }
        /// <summary>
        /// Transmission, like turbo and fuel type, is carried as an ID plus text. Code that filters
        /// should use the ID, because the text forms are not constrained.
        /// </summary>
        [JsonProperty(PropertyName = "transmissionID")]
        public int? TransmissionID { get; set; }
        [JsonProperty(PropertyName = "transmissionDescription")]
        public string TransmissionDescription { get; set; }
        [JsonProperty(PropertyName = "transmissionDisplay")]
        public string TransmissionDisplay { get; set; }
        [JsonProperty(PropertyName = "turboID")]
        public int? TurboID { get; set; }
        [JsonProperty(PropertyName = "turboDisplay")]
        public string TurboDisplay { get; set; }
        [JsonProperty(PropertyName = "odometerStatusID")]
        public int? OdometerStatusID { get; set; }
        /// <summary>
        /// The reading is an int kept apart from OdometerStatusID, so a reading can be present
        /// while its status is null and vice versa.
        /// </summary>
        [JsonProperty(PropertyName = "odometerReading")]
        public int? OdometerReading { get; set; }
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "tagline")]
        public string Tagline { get; set; }
        [JsonProperty(PropertyName = "detail")]
        public string Detail { get; set; }
        /// <summary>
        /// The availability status is carried as an ID plus its display text, both set
        /// independently.
        /// </summary>
        [JsonProperty(PropertyName = "availabilityStatusID")]
        public int? AvailabilityStatusID { get; set; }
        [JsonProperty(PropertyName = "availabilityStatusDisplay")]
        public string AvailabilityStatusDisplay { get; set; }
        [JsonProperty(PropertyName = "onYardArrivalDate")]
        public DateTime? OnYardArrivalDate { get; set; }
        /// <summary>
        /// Prices are doubles, so arithmetic follows binary floating point: for example, 0.1 + 0.2
        /// gives 0.30000000000000004. Sums should be rounded before display or equality checks.
        /// </summary>
        [JsonProperty(PropertyName = "wholesalePrice")]
        public double? WholesalePrice { get; set; }
        [JsonProperty(PropertyName = "nzPlateNum")]
        public string NzPlateNum { get; set; }
        [JsonProperty(PropertyName = "defaultImageName")]
        public string DefaultImageName { get; set; }
        [JsonProperty(PropertyName = "isImported")]
        public bool? IsImported { get; set; }
        /// <summary>
        /// Null when the JSON has no dealership key or an explicit null.
        /// </summary>
        [JsonProperty(PropertyName = "dealership")]
        public DTODealershipResult Dealership { get; set; }
        [JsonProperty(PropertyName = "retailPrice")]
        public double? RetailPrice { get; set; }
        /// <summary>
        /// SpecialPrice is independent of RetailPrice. Both, either or neither may be set, and no
        /// ordering between them is enforced.
        /// </summary>
        [JsonProperty(PropertyName = "specialPrice")]
        public double? SpecialPrice { get; set; }
        /// <summary>
        /// When deserializing, Json.NET creates a List&lt;T&gt; for this IList&lt;T&gt; property. A
        /// missing key leaves it null, while an empty JSON array yields an empty list, so readers
        /// must handle both.
        /// </summary>
        [JsonProperty(PropertyName = "imageFilePaths")]
        public IList<DTOImageFilePath> ImageFilePaths { get; set; }
        [JsonProperty(PropertyName = "dealershipRegion")]
        public string DealershipRegion { get; set; }
        /// <summary>
        /// RegionID sits alongside the DealershipRegion and RegionCaption strings, and the three
        /// are not cross-checked.
        /// </summary>
        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }
        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }
        [JsonProperty(PropertyName = "displayText")]
        public string DisplayText { get; set; }
        /// <summary>
        /// Creation and update times are stored as given; nothing ensures UpdatedDate is later than
        /// CreatedDate.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// The Shortlisted flag and the Shortlist object are held separately, so the flag may be
        /// true while the object is null.
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }
        [JsonProperty(PropertyName = "shortlist")]
        public DTOAccountVehicleShortlist Shortlist { get; set; }
        /// <summary>
        /// SaleStatus and SoldStatus are raw integers with no enum here, and the two are set
        /// independently.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public int? SaleStatus { get; set; }
        [JsonProperty(PropertyName = "comments")]
        public IList<DTOVehicleComment> Comments { get; set; }
        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }
        [JsonProperty(PropertyName = "soldStatus")]
        public int? SoldStatus { get; set; }
        /// <summary>
        /// A nullable flag has three states, true, false and null, so a test like MyVehicle == true
        /// treats null the same as false.
        /// </summary>
        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }
        [JsonProperty(PropertyName = "recommendationRating")]
        public double? RecommendationRating { get; set; }
        /// <summary>
        /// Like the other bool? flags, null here means unset, which differs from an explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }
        [JsonProperty(PropertyName = "priceIncludesDelivery")]
        public bool? PriceIncludesDelivery { get; set; }
        /// <summary>
        /// The grade is a double, so fractional grades are kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "auctionGrade")]
        public double? AuctionGrade { get; set; }
        [JsonProperty(PropertyName = "auctionSheetUrl")]
        public string AuctionSheetUrl { get; set; }
        /// <summary>
        /// The stock ID is text, so leading zeros and letters survive intact.
        /// </summary>
        [JsonProperty(PropertyName = "clientStockId")]
        public string ClientStockId { get; set; }
        /// <summary>
        /// Battery power and health are doubles while range is an int, so the three electric fields
        /// differ in numeric type even though they appear together.
        /// </summary>
        [JsonProperty(PropertyName = "electricBatteryPower")]
        public double? ElectricBatteryPower { get; set; }
        [JsonProperty(PropertyName = "electricBatteryRange")]
        public int? ElectricBatteryRange { get; set; }
        [JsonProperty(PropertyName = "electricBatteryHealth")]
        public double? ElectricBatteryHealth { get; set; }
    }
}
