/*
 * Carries one vehicle record through JSON with Newtonsoft.Json. Each public property is bound to a
 * camelCase key by its JsonProperty attribute, so renaming a C# property leaves the wire format
 * unchanged, while editing the attribute string changes it. The class holds no logic and only
 * stores values. Instances come from the parameterless constructor, which Json.NET uses before
 * filling properties through their setters, or from the all-optional constructor, which copies
 * each argument into the matching property. Every scalar is nullable, so a key that is absent or
 * null in the JSON leaves the property null rather than 0 or false.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Nested DTOs and lists are held by reference and are written as nested JSON objects and
    /// arrays, so serializing this object also serializes everything it points to.
    /// </summary>
    public class DTOIntelligenceVehicle
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOIntelligenceVehicle() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOIntelligenceVehicle(IList<string> mechanicalFeaturesDisplay = null , IList<string> interiorsFeaturesDisplay = null , IList<string> exteriorFeaturesDisplay = null , int? vehicleID = null , string url = null , int? manufacturerID = null , string manufacturerDescription = null , string manufacturerDisplay = null , string makeDisplay = null , string modelDescription = null , string variantDescription = null , int? vehicleYear = null , int? bodyStyleID = null , string bodyStyleDisplay = null , string vin = null , string chassisNum = null , double? fuelStarRating = null , double? fuelYearlyCost = null , string fuelMileage = null , string fuelNote = null , string fuelReference = null , System.DateTime? fuelLastQuery = null , System.DateTime? eta = null , int? countryRegisteredID = null , object countryRegistered = null , int? countryLocationID = null , int? yearRegistered = null , bool? isImportedDamaged = null , bool? isSecurityRegistered = null , int? exteriorColourID = null , string exteriorColourDescription = null , string extColourDisplay = null , int? interiorColourID = null , string interiorColourDescription = null , string intColourDisplay = null , int? doorsNum = null , int? seatsNum = null , string featuresDescription = null , double? engineSize = null , int? engineSizeUnitID = null , string engineSizeUnitDisplay = null , int? fuelTypeID = null , string fuelTypeDisplay = null , int? transmissionID = null , string transmissionDescription = null , string transmissionDisplay = null , int? turboID = null , string turboDisplay = null , int? odometerStatusID = null , int? odometerReading = null , string title = null , string tagline = null , string detail = null , int? availabilityStatusID = null , string availabilityStatusDisplay = null , System.DateTime? onYardArrivalDate = null , double? wholesalePrice = null , string nzPlateNum = null , string defaultImageName = null , bool? isImported = null , DTODealershipResult dealership = null , double? retailPrice = null , double? specialPrice = null , IList<DTOImageFilePath> imageFilePaths = null , string dealershipRegion = null , int? regionID = null , string regionCaption = null , string displayText = null , System.DateTime? createdDate = null , System.DateTime? updatedDate = null , bool? shortlisted = null , DTOAccountVehicleShortlist shortlist = null , int? saleStatus = null , IList<DTOVehicleComment> comments = null , bool? isActive = null , int? soldStatus = null , bool? myVehicle = null , double? recommendationRating = null , bool? notYetComplied = null , bool? priceIncludesDelivery = null , double? auctionGrade = null , string auctionSheetUrl = null , string clientStockId = null , double? electricBatteryPower = null , int? electricBatteryRange = null , double? electricBatteryHealth = null )
        {
            
            // Any parameter left out keeps its default of null. For example, new
            // DTOIntelligenceVehicle(vehicleID: 42) gives VehicleID 42 and every other property
            // null. Many adjacent parameters share a type, such as the int? vehicleID and
            // manufacturerID, so passing them by name keeps a value from landing in the wrong
            // property.
            MechanicalFeaturesDisplay = mechanicalFeaturesDisplay;
            
            InteriorsFeaturesDisplay = interiorsFeaturesDisplay;
            
            // Arguments are assigned as given, with no validation or defaulting. A null list stays
            // null rather than becoming empty, and a list argument is stored by reference, so
            // later changes the caller makes to that list show through this object.
            ExteriorFeaturesDisplay = exteriorFeaturesDisplay;
            
            VehicleID = vehicleID;
            
            Url = url;
            
            // The ID, Description and Display arguments of each group are set independently.
            // Nothing here derives the text from the ID or checks that they agree, and the same
            // holds for the colour, body style, transmission and other groups below.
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
            
            // This is the only argument typed object, so any value, including a nested DTO or a
            // plain string, is accepted and stored unchanged.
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
            
            // The dealership, shortlist, image and comment arguments are references to other DTOs.
            // They are not copied, so the caller and this object share the same instances.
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
            
            // No property is computed from another here. Every property ends up holding exactly
            // what was passed, or null.
            ElectricBatteryHealth = electricBatteryHealth;
            
        }

        /// <summary>
        /// If the property is null when a JSON array arrives, Json.NET creates a List&lt;string&gt;
        /// for this IList&lt;string&gt;. A JSON null leaves the property null, and an empty array
        /// gives an empty list, so callers must handle both cases.
        /// </summary>
        [JsonProperty(PropertyName = "mechanicalFeaturesDisplay")]
        public IList<string> MechanicalFeaturesDisplay { get; set; }

        [JsonProperty(PropertyName = "interiorsFeaturesDisplay")]
        public IList<string> InteriorsFeaturesDisplay { get; set; }

        [JsonProperty(PropertyName = "exteriorFeaturesDisplay")]
        public IList<string> ExteriorFeaturesDisplay { get; set; }

        /// <summary>
        /// Because VehicleID is int?, 0 and null stay distinct: a missing key yields null, while an
        /// explicit 0 in the JSON yields 0.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }

        [JsonProperty(PropertyName = "manufacturerDescription")]
        public string ManufacturerDescription { get; set; }

        /// <summary>
        /// On input, Json.NET falls back to a case-insensitive match when no key matches
        /// PropertyName exactly. On output it always writes the exact string given here.
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerDisplay")]
        public string ManufacturerDisplay { get; set; }

        [JsonProperty(PropertyName = "makeDisplay")]
        public string MakeDisplay { get; set; }

        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }

        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }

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
        /// Ratings, costs and prices are double?, so fractional values such as 4.5 round-trip as
        /// JSON numbers. Nothing in this class bounds their range.
        /// </summary>
        [JsonProperty(PropertyName = "fuelStarRating")]
        public double? FuelStarRating { get; set; }

        [JsonProperty(PropertyName = "fuelYearlyCost")]
        public double? FuelYearlyCost { get; set; }

        /// <summary>
        /// FuelMileage is text, not a number, so any units or formatting in it pass through
        /// untouched and cannot be compared numerically without parsing.
        /// </summary>
        [JsonProperty(PropertyName = "fuelMileage")]
        public string FuelMileage { get; set; }

        [JsonProperty(PropertyName = "fuelNote")]
        public string FuelNote { get; set; }

        [JsonProperty(PropertyName = "fuelReference")]
        public string FuelReference { get; set; }

        /// <summary>
        /// DateTime? values are read and written according to the serializer's date settings. Their
        /// Kind (UTC, local or unspecified) is not fixed by this class.
        /// </summary>
        [JsonProperty(PropertyName = "fuelLastQuery")]
        public System.DateTime? FuelLastQuery { get; set; }

        [JsonProperty(PropertyName = "eta")]
        public System.DateTime? Eta { get; set; }

        [JsonProperty(PropertyName = "countryRegisteredID")]
        public int? CountryRegisteredID { get; set; }

        /// <summary>
        /// With no target type to convert to, Json.NET stores a JSON object or array here as a
        /// JObject or JArray, and a primitive as its .NET value, for example 5 as a long. Callers
        /// must check the runtime type before using it.
        /// </summary>
        [JsonProperty(PropertyName = "countryRegistered")]
        public object CountryRegistered { get; set; }

        [JsonProperty(PropertyName = "countryLocationID")]
        public int? CountryLocationID { get; set; }

        [JsonProperty(PropertyName = "yearRegistered")]
        public int? YearRegistered { get; set; }

        /// <summary>
        /// bool? has three states: true, false, and null when the key is absent or null. A caller
        /// testing == true treats null the same as false.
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

        /// <summary>
        /// Door and seat counts are int? with no bounds, so zero or negative values from the JSON
        /// are kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "doorsNum")]
        public int? DoorsNum { get; set; }

        [JsonProperty(PropertyName = "seatsNum")]
        public int? SeatsNum { get; set; }

        [JsonProperty(PropertyName = "featuresDescription")]
        public string FeaturesDescription { get; set; }

        /// <summary>
        /// EngineSize carries only the number. Its unit is given separately by EngineSizeUnitID and
        /// EngineSizeUnitDisplay, so a value such as 1.8 cannot be read on its own.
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

        [JsonProperty(PropertyName = "odometerStatusID")]
        public int? OdometerStatusID { get; set; }

        /// <summary>
        /// OdometerReading is an int?, so a JSON number above 2,147,483,647 makes Json.NET throw
        /// during deserialization rather than clamp it. OdometerStatusID sits beside it with no
        /// check between the two.
        /// </summary>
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
        /// WholesalePrice, RetailPrice and SpecialPrice are independent. Nothing here compares them
        /// or decides which one applies.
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
        /// Dealership is null unless the JSON or the constructor supplies it. Under Json.NET's
        /// default null handling, a null reference is written as a JSON null rather than omitted.
        /// </summary>
        [JsonProperty(PropertyName = "dealership")]
        public DTODealershipResult Dealership { get; set; }

        [JsonProperty(PropertyName = "retailPrice")]
        public double? RetailPrice { get; set; }

        [JsonProperty(PropertyName = "specialPrice")]
        public double? SpecialPrice { get; set; }

        /// <summary>
        /// ImageFilePaths and DefaultImageName are separate. No code here requires the default
        /// image name to appear in the list.
        /// </summary>
        [JsonProperty(PropertyName = "imageFilePaths")]
        public IList<DTOImageFilePath> ImageFilePaths { get; set; }

        [JsonProperty(PropertyName = "dealershipRegion")]
        public string DealershipRegion { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        [JsonProperty(PropertyName = "displayText")]
        public string DisplayText { get; set; }

        /// <summary>
        /// CreatedDate and UpdatedDate are stored independently, with no ordering between them
        /// enforced.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Shortlisted and Shortlist are set separately, so one can be true while the other is
        /// null. Nothing here ties them together.
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }

        [JsonProperty(PropertyName = "shortlist")]
        public DTOAccountVehicleShortlist Shortlist { get; set; }

        /// <summary>
        /// SaleStatus and SoldStatus are plain int? codes rather than enums, so any integer from
        /// the JSON is accepted and no meaning is attached to any value here.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public int? SaleStatus { get; set; }

        [JsonProperty(PropertyName = "comments")]
        public IList<DTOVehicleComment> Comments { get; set; }

        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        [JsonProperty(PropertyName = "soldStatus")]
        public int? SoldStatus { get; set; }

        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }

        /// <summary>
        /// RecommendationRating and AuctionGrade are double? with no range check, so whatever scale
        /// the sender uses passes through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "recommendationRating")]
        public double? RecommendationRating { get; set; }

        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }

        [JsonProperty(PropertyName = "priceIncludesDelivery")]
        public bool? PriceIncludesDelivery { get; set; }

        [JsonProperty(PropertyName = "auctionGrade")]
        public double? AuctionGrade { get; set; }

        [JsonProperty(PropertyName = "auctionSheetUrl")]
        public string AuctionSheetUrl { get; set; }

        [JsonProperty(PropertyName = "clientStockId")]
        public string ClientStockId { get; set; }

        [JsonProperty(PropertyName = "electricBatteryPower")]
        public double? ElectricBatteryPower { get; set; }

        /// <summary>
        /// ElectricBatteryRange is int? while its neighbours are double?, so only whole numbers fit
        /// it.
        /// </summary>
        [JsonProperty(PropertyName = "electricBatteryRange")]
        public int? ElectricBatteryRange { get; set; }

        /// <summary>
        /// Json.NET writes keys in declaration order unless JsonProperty.Order is set, so moving
        /// property declarations reorders the keys in the output.
        /// </summary>
        [JsonProperty(PropertyName = "electricBatteryHealth")]
        public double? ElectricBatteryHealth { get; set; }

    }
}
