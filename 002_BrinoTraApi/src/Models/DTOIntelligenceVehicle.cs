/*
 * Holds one vehicle record for JSON exchange through Newtonsoft.Json, with each public property
 * bound to a fixed camelCase key by its JsonProperty attribute. Data arrives in one of two ways.
 * Deserialization runs the empty constructor and then sets only the keys present, while the long
 * constructor copies each argument into the matching property. No member checks, derives or
 * converts anything, so the properties hold exactly what the JSON or the caller supplied. Every
 * scalar is nullable, so a missing key reads back as null rather than 0 or false, and the nested
 * model types and lists follow the same rules.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Each property is a separate auto-property and no setter touches another, so pairs such as
    /// ManufacturerID and ManufacturerDisplay, or TransmissionID and TransmissionDisplay, can
    /// disagree when only one of them is set.
    /// </summary>
    public class DTOIntelligenceVehicle
    {
        /// <summary>
        /// Leaves every property null, including the three string lists, ImageFilePaths and
        /// Comments, so code that builds an instance this way must create a list before adding to
        /// it. Newtonsoft.Json uses this public parameterless constructor when deserializing, then
        /// assigns only the keys found in the JSON.
        /// </summary>
        public DTOIntelligenceVehicle() { }
        /// <summary>
        /// Every parameter is optional and defaults to null, so callers normally use named
        /// arguments. For example, new DTOIntelligenceVehicle(vehicleID: 5, title: "Demo") gives
        /// VehicleID 5, Title "Demo" and null everywhere else. Positional calls are error-prone
        /// because long runs of neighbouring parameters share a type, and a shifted argument still
        /// compiles.
        /// </summary>
        public DTOIntelligenceVehicle(System.Collections.Generic.IList<string> mechanicalFeaturesDisplay = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> interiorsFeaturesDisplay = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<string> exteriorFeaturesDisplay = default(System.Collections.Generic.IList<string>), int? vehicleID = default(int?), string url = default(string), int? manufacturerID = default(int?), string manufacturerDescription = default(string), string manufacturerDisplay = default(string), string makeDisplay = default(string), string modelDescription = default(string), string variantDescription = default(string), int? vehicleYear = default(int?), int? bodyStyleID = default(int?), string bodyStyleDisplay = default(string), string vin = default(string), string chassisNum = default(string), double? fuelStarRating = default(double?), double? fuelYearlyCost = default(double?), string fuelMileage = default(string), string fuelNote = default(string), string fuelReference = default(string), System.DateTime? fuelLastQuery = default(System.DateTime?), System.DateTime? eta = default(System.DateTime?), int? countryRegisteredID = default(int?), object countryRegistered = default(object), int? countryLocationID = default(int?), int? yearRegistered = default(int?), bool? isImportedDamaged = default(bool?), bool? isSecurityRegistered = default(bool?), int? exteriorColourID = default(int?), string exteriorColourDescription = default(string), string extColourDisplay = default(string), int? interiorColourID = default(int?), string interiorColourDescription = default(string), string intColourDisplay = default(string), int? doorsNum = default(int?), int? seatsNum = default(int?), string featuresDescription = default(string), double? engineSize = default(double?), int? engineSizeUnitID = default(int?), string engineSizeUnitDisplay = default(string), int? fuelTypeID = default(int?), string fuelTypeDisplay = default(string), int? transmissionID = default(int?), string transmissionDescription = default(string), string transmissionDisplay = default(string), int? turboID = default(int?), string turboDisplay = default(string), int? odometerStatusID = default(int?), int? odometerReading = default(int?), string title = default(string), string tagline = default(string), string detail = default(string), int? availabilityStatusID = default(int?), string availabilityStatusDisplay = default(string), System.DateTime? onYardArrivalDate = default(System.DateTime?), double? wholesalePrice = default(double?), string nzPlateNum = default(string), string defaultImageName = default(string), bool? isImported = default(bool?), DTODealershipResult dealership = default(DTODealershipResult), double? retailPrice = default(double?), double? specialPrice = default(double?), System.Collections.Generic.IList<DTOImageFilePath> imageFilePaths = default(System.Collections.Generic.IList<DTOImageFilePath>), string dealershipRegion = default(string), int? regionID = default(int?), string regionCaption = default(string), string displayText = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), bool? shortlisted = default(bool?), DTOAccountVehicleShortlist shortlist = default(DTOAccountVehicleShortlist), int? saleStatus = default(int?), System.Collections.Generic.IList<DTOVehicleComment> comments = default(System.Collections.Generic.IList<DTOVehicleComment>), bool? isActive = default(bool?), int? soldStatus = default(int?), bool? myVehicle = default(bool?), double? recommendationRating = default(double?), bool? notYetComplied = default(bool?), bool? priceIncludesDelivery = default(bool?), double? auctionGrade = default(double?), string auctionSheetUrl = default(string), string clientStockId = default(string), double? electricBatteryPower = default(double?), int? electricBatteryRange = default(int?), double? electricBatteryHealth = default(double?))
        {
            // Lists are assigned by reference, not copied, so the caller and this instance share
            // one list; adding an entry to the caller's list afterwards also shows up in
            // MechanicalFeaturesDisplay.
            MechanicalFeaturesDisplay = mechanicalFeaturesDisplay;
            InteriorsFeaturesDisplay = interiorsFeaturesDisplay;
            ExteriorFeaturesDisplay = exteriorFeaturesDisplay;
            // Each assignment stands alone, so their order carries no meaning; no value is
            // range-checked, and a negative ID or year is stored unchanged.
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
            // Vin and ChassisNum are kept apart; giving only one leaves the other null.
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
            // Unlike CountryRegisteredID, this value has no fixed type, so a caller may pass any
            // object and it is serialized in whatever shape that object has.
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
            // Dealership and Shortlist, like the lists, are held by reference, so changes made
            // through either are seen by every other holder of the same object.
            Dealership = dealership;
            RetailPrice = retailPrice;
            SpecialPrice = specialPrice;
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
        /// The PropertyName strings are the wire contract. Renaming the C# property leaves the JSON
        /// key as it is, while editing a PropertyName stops the value binding to the key the other
        /// side sends. With Newtonsoft.Json's default settings a null property is still written, as
        /// JSON null, when serialized.
        /// </summary>
        [JsonProperty(PropertyName = "mechanicalFeaturesDisplay")]
        public System.Collections.Generic.IList<string> MechanicalFeaturesDisplay { get; set; }
        /// <summary>
        /// This key starts with interiors, unlike the mechanical and exterior lists; incoming JSON
        /// binds to it only under the same spelling, so keep it as written.
        /// </summary>
        [JsonProperty(PropertyName = "interiorsFeaturesDisplay")]
        public System.Collections.Generic.IList<string> InteriorsFeaturesDisplay { get; set; }
        [JsonProperty(PropertyName = "exteriorFeaturesDisplay")]
        public System.Collections.Generic.IList<string> ExteriorFeaturesDisplay { get; set; }
        /// <summary>
        /// VehicleID is null, not 0, when the key is missing or null; test HasValue before using it
        /// as a lookup key.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }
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
        /// VehicleYear, like YearRegistered further down, has no range, so a value such as 0 or
        /// 3000 is kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }
        [JsonProperty(PropertyName = "bodyStyleID")]
        public int? BodyStyleID { get; set; }
        [JsonProperty(PropertyName = "bodyStyleDisplay")]
        public string BodyStyleDisplay { get; set; }
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }
        [JsonProperty(PropertyName = "chassisNum")]
        public string ChassisNum { get; set; }
        /// <summary>
        /// Numeric keys such as fuelStarRating must arrive as JSON numbers or as strings
        /// Newtonsoft.Json can parse as numbers; other text makes deserialization fail, while
        /// FuelMileage beside them is a plain string.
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
        /// Nothing here converts DateTime values between local and UTC time; the Kind each value
        /// ends up with depends on the serializer settings in use.
        /// </summary>
        [JsonProperty(PropertyName = "fuelLastQuery")]
        public System.DateTime? FuelLastQuery { get; set; }
        [JsonProperty(PropertyName = "eta")]
        public System.DateTime? Eta { get; set; }
        [JsonProperty(PropertyName = "countryRegisteredID")]
        public int? CountryRegisteredID { get; set; }
        /// <summary>
        /// After deserialization this holds a JToken-based object for a JSON object or array, or a
        /// primitive for a plain value; for {"name":"X"} it is a JObject, so reading it needs a
        /// type check or cast.
        /// </summary>
        [JsonProperty(PropertyName = "countryRegistered")]
        public object CountryRegistered { get; set; }
        [JsonProperty(PropertyName = "countryLocationID")]
        public int? CountryLocationID { get; set; }
        [JsonProperty(PropertyName = "yearRegistered")]
        public int? YearRegistered { get; set; }
        /// <summary>
        /// Each bool? has three states. Null means the key was absent or null, which differs from
        /// false, and a test such as IsImportedDamaged == true treats null as not set.
        /// </summary>
        [JsonProperty(PropertyName = "isImportedDamaged")]
        public bool? IsImportedDamaged { get; set; }
        [JsonProperty(PropertyName = "isSecurityRegistered")]
        public bool? IsSecurityRegistered { get; set; }
        [JsonProperty(PropertyName = "exteriorColourID")]
        public int? ExteriorColourID { get; set; }
        [JsonProperty(PropertyName = "exteriorColourDescription")]
        public string ExteriorColourDescription { get; set; }
        [JsonProperty(PropertyName = "extColourDisplay")]
        public string ExtColourDisplay { get; set; }
        [JsonProperty(PropertyName = "interiorColourID")]
        public int? InteriorColourID { get; set; }
        [JsonProperty(PropertyName = "interiorColourDescription")]
        public string InteriorColourDescription { get; set; }
        [JsonProperty(PropertyName = "intColourDisplay")]
        public string IntColourDisplay { get; set; }
        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }
        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }
        [JsonProperty(PropertyName = "featuresDescription")]
        public string FeaturesDescription { get; set; }
        /// <summary>
        /// EngineSize is stored alone; no member combines it with EngineSizeUnitID or
        /// EngineSizeUnitDisplay or converts between units.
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
        /// <summary>
        /// OdometerStatusID and OdometerReading are stored independently; the reading is not
        /// checked against the status or against zero.
        /// </summary>
        [JsonProperty(PropertyName = "odometerStatusID")]
        public int? OdometerStatusID { get; set; }
        [JsonProperty(PropertyName = "odometerReading")]
        public int? OdometerReading { get; set; }
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
        [JsonProperty(PropertyName = "tagline")]
        public string Tagline { get; set; }
        [JsonProperty(PropertyName = "detail")]
        public string Detail { get; set; }
        [JsonProperty(PropertyName = "availabilityStatusID")]
        public int? AvailabilityStatusID { get; set; }
        [JsonProperty(PropertyName = "availabilityStatusDisplay")]
        public string AvailabilityStatusDisplay { get; set; }
        [JsonProperty(PropertyName = "onYardArrivalDate")]
        public System.DateTime? OnYardArrivalDate { get; set; }
        /// <summary>
        /// WholesalePrice, RetailPrice and SpecialPrice are independent double? values; nothing
        /// here picks, compares or orders them, so a SpecialPrice above RetailPrice is stored as
        /// given.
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
        /// Dealership is deserialized by the same attribute rules and is null when the key is
        /// absent, so guard member access on it.
        /// </summary>
        [JsonProperty(PropertyName = "dealership")]
        public DTODealershipResult Dealership { get; set; }
        [JsonProperty(PropertyName = "retailPrice")]
        public double? RetailPrice { get; set; }
        [JsonProperty(PropertyName = "specialPrice")]
        public double? SpecialPrice { get; set; }
        /// <summary>
        /// ImageFilePaths is null when the key is missing but an empty list for a JSON [], and
        /// Comments below behaves the same; code that loops over either should handle both cases.
        /// </summary>
        [JsonProperty(PropertyName = "imageFilePaths")]
        public System.Collections.Generic.IList<DTOImageFilePath> ImageFilePaths { get; set; }
        [JsonProperty(PropertyName = "dealershipRegion")]
        public string DealershipRegion { get; set; }
        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }
        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }
        [JsonProperty(PropertyName = "displayText")]
        public string DisplayText { get; set; }
        /// <summary>
        /// Neither date is filled in by this type, and UpdatedDate is not required to be later than
        /// CreatedDate.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }
        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// Shortlisted and Shortlist are separate: the flag may be true while Shortlist is null,
        /// and nothing here keeps them in step.
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }
        [JsonProperty(PropertyName = "shortlist")]
        public DTOAccountVehicleShortlist Shortlist { get; set; }
        /// <summary>
        /// SaleStatus and SoldStatus are raw integers with no enum or range check, so any value in
        /// the JSON is kept exactly as sent.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public int? SaleStatus { get; set; }
        [JsonProperty(PropertyName = "comments")]
        public System.Collections.Generic.IList<DTOVehicleComment> Comments { get; set; }
        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }
        [JsonProperty(PropertyName = "soldStatus")]
        public int? SoldStatus { get; set; }
        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }
        /// <summary>
        /// RecommendationRating and AuctionGrade have no bounds here; any number the JSON carries
        /// is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "recommendationRating")]
        public double? RecommendationRating { get; set; }
        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }
        [JsonProperty(PropertyName = "priceIncludesDelivery")]
        public bool? PriceIncludesDelivery { get; set; }
        [JsonProperty(PropertyName = "auctionGrade")]
        public double? AuctionGrade { get; set; }
        /// <summary>
        /// AuctionSheetUrl, like Url, is a plain string rather than a Uri, so text that is not a
        /// valid address is accepted unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "auctionSheetUrl")]
        public string AuctionSheetUrl { get; set; }
        [JsonProperty(PropertyName = "clientStockId")]
        public string ClientStockId { get; set; }
        /// <summary>
        /// The three battery values stay null when the JSON omits them. ElectricBatteryRange is
        /// int? while the other two are double?, so a fractional range such as 12.5 makes
        /// deserialization fail rather than round.
        /// </summary>
        [JsonProperty(PropertyName = "electricBatteryPower")]
        public double? ElectricBatteryPower { get; set; }
        [JsonProperty(PropertyName = "electricBatteryRange")]
        public int? ElectricBatteryRange { get; set; }
        [JsonProperty(PropertyName = "electricBatteryHealth")]
        public double? ElectricBatteryHealth { get; set; }
    }
}
