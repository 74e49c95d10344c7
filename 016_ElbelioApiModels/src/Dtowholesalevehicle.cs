/*
 * Holds one wholesale vehicle record as it travels to and from a JSON API, with Newtonsoft.Json
 * attributes binding each property to a camelCase key. Json.NET builds instances through the
 * parameterless constructor and then fills properties through their setters. Code that builds a
 * record by hand can call the all-optional constructor with named arguments. Nested records for
 * the dealership, shortlist, images and comments are references to other model types and serialize
 * inline as JSON objects and arrays. The type has no methods or checks of its own, so every value,
 * including each nested list, is stored exactly as given.
 */
using Newtonsoft.Json;

#pragma warning disable 1591

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Every value-type property is nullable and every other property is a reference, so a fresh
    /// instance has all properties null. A JSON key that is missing leaves its property null, and
    /// Json.NET with default settings writes nulls back out as explicit null entries.
    /// </summary>
    public class DTOWholesaleVehicle
    {
        /// <summary>
        /// Default constructor for Json Serializer.
        /// </summary>
        public DTOWholesaleVehicle() {}

        /// <summary>
        /// Full constructor.
        /// </summary>
        public DTOWholesaleVehicle(int? vehicleID = default, string url = default, int? manufacturerID = default, string manufacturerDescription = default, string makeDisplay = default, string modelDescription = default, string variantDescription = default, int? vehicleYear = default, int? bodyStyleID = default, string bodyStyleDisplay = default, string vin = default, string chassisNum = default, double? fuelStarRating = default, double? fuelYearlyCost = default, string fuelMileage = default, string fuelNote = default, string fuelReference = default, System.DateTime? fuelLastQuery = default, System.DateTime? eta = default, int? countryRegisteredID = default, object countryRegistered = default, int? countryLocationID = default, int? yearRegistered = default, bool? isImportedDamaged = default, bool? isSecurityRegistered = default, int? exteriorColourID = default, string exteriorColourDescription = default, string extColourDisplay = default, int? interiorColourID = default, string interiorColourDescription = default, string intColourDisplay = default, int? doorsNum = default, int? seatsNum = default, string featuresDescription = default, double? engineSize = default, int? engineSizeUnitID = default, string engineSizeUnitDisplay = default, int? fuelTypeID = default, string fuelTypeDisplay = default, int? transmissionID = default, string transmissionDescription = default, string transmissionDisplay = default, int? turboID = default, string turboDisplay = default, int? odometerStatusID = default, int? odometerReading = default, string title = default, string tagline = default, string detail = default, int? availabilityStatusID = default, string availabilityStatusDisplay = default, System.DateTime? onYardArrivalDate = default, double? wholesalePrice = default, string nzPlateNum = default, string defaultImageName = default, bool? isImported = default, DTOWholesaleDealershipResult dealership = default, double? retailPrice = default, double? specialPrice = default, System.Collections.Generic.IList<DTOWholesaleVehicleImageFilepath> imageFilePaths = default, string dealershipRegion = default, int? regionID = default, string regionCaption = default, string displayText = default, System.DateTime? createdDate = default, System.DateTime? updatedDate = default, string saleStatus = default, bool? isActive = default, bool? shortlisted = default, DTOWholesaleAccountVehicleShortlist shortlist = default, System.Collections.Generic.IList<DTOWholesaleVehicleComment> comments = default, string soldStatus = default, bool? myVehicle = default, bool? notYetComplied = default, bool? priceIncludesDelivery = default, string auctionGrade = default, string auctionSheetUrl = default, string clientStockId = default, double? electricBatteryPower = default, int? electricBatteryRange = default, double? electricBatteryHealth = default)
        {
            // Each parameter goes straight to its property with no validation or conversion. Pairs
            // such as ManufacturerID and ManufacturerDescription, or TransmissionID and its two
            // text forms, can therefore disagree, and nothing here reconciles them. Pass arguments
            // by name, because inserting a parameter in the middle of this long list would
            // silently rebind positional arguments of the same type. new DTOWholesaleVehicle()
            // binds to the parameterless constructor rather than this one, but both leave every
            // property null.
            VehicleID = vehicleID;
            Url = url;
            ManufacturerID = manufacturerID;
            ManufacturerDescription = manufacturerDescription;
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
            Dealership = dealership;
            RetailPrice = retailPrice;
            SpecialPrice = specialPrice;
            // The caller's list is stored by reference, not copied, so later changes made through
            // the caller's variable show up here. The same holds for Comments and for the
            // Dealership and Shortlist objects.
            ImageFilePaths = imageFilePaths;
            DealershipRegion = dealershipRegion;
            RegionID = regionID;
            RegionCaption = regionCaption;
            DisplayText = displayText;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            SaleStatus = saleStatus;
            IsActive = isActive;
            Shortlisted = shortlisted;
            Shortlist = shortlist;
            Comments = comments;
            SoldStatus = soldStatus;
            MyVehicle = myVehicle;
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
        /// PropertyName fixes the JSON key apart from the C# name. A property can be renamed in
        /// code without changing the wire format, but editing this string changes which key is read
        /// and written; every property below follows the same pattern.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "manufacturerID")]
        public int? ManufacturerID { get; set; }

        [JsonProperty(PropertyName = "manufacturerDescription")]
        public string ManufacturerDescription { get; set; }

        [JsonProperty(PropertyName = "makeDisplay")]
        public string MakeDisplay { get; set; }

        [JsonProperty(PropertyName = "modelDescription")]
        public string ModelDescription { get; set; }

        [JsonProperty(PropertyName = "variantDescription")]
        public string VariantDescription { get; set; }

        /// <summary>
        /// There is no range check here, and a JSON number too large or too small for Int32 makes
        /// Json.NET throw during the read rather than wrap.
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
        /// Both integer and fractional JSON numbers read into double?, so 4 and 4.5 are each
        /// accepted, while a non-numeric string makes the read fail.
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
        /// Json.NET parses date strings into DateTime?, and the resulting DateTimeKind depends on
        /// the serializer's time-zone settings, so normalize these values before comparing them.
        /// </summary>
        [JsonProperty(PropertyName = "fuelLastQuery")]
        public System.DateTime? FuelLastQuery { get; set; }

        [JsonProperty(PropertyName = "eta")]
        public System.DateTime? Eta { get; set; }

        [JsonProperty(PropertyName = "countryRegisteredID")]
        public int? CountryRegisteredID { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET keeps whatever token arrives without mapping it to a model.
        /// A JSON object or array becomes a JObject or JArray, and a scalar becomes a boxed
        /// primitive, so readers must test the runtime type first. CountryRegisteredID is a
        /// separate value and is not derived from this one.
        /// </summary>
        [JsonProperty(PropertyName = "countryRegistered")]
        public object CountryRegistered { get; set; }

        [JsonProperty(PropertyName = "countryLocationID")]
        public int? CountryLocationID { get; set; }

        [JsonProperty(PropertyName = "yearRegistered")]
        public int? YearRegistered { get; set; }

        /// <summary>
        /// Each bool? here has three states, with null when the key is absent or null, so test with
        /// == true rather than treating null as false.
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
        /// EngineSize is a bare number, and its unit ID and unit text travel separately; nothing in
        /// this type combines or converts them.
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
        /// The status ID and the odometer reading are independent fields, and neither is checked
        /// against the other when read or written.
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
        /// WholesalePrice, RetailPrice and SpecialPrice are independent double? values. None is
        /// required, ordered or compared with the others, and each stays null when its key is
        /// absent.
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
        /// A nested JSON object under this key becomes a DTOWholesaleDealershipResult, while a JSON
        /// null or missing key leaves it null, so check before dereferencing.
        /// </summary>
        [JsonProperty(PropertyName = "dealership")]
        public DTOWholesaleDealershipResult Dealership { get; set; }

        [JsonProperty(PropertyName = "retailPrice")]
        public double? RetailPrice { get; set; }

        [JsonProperty(PropertyName = "specialPrice")]
        public double? SpecialPrice { get; set; }

        /// <summary>
        /// Json.NET fills this IList with a List when the key holds an array. An empty array gives
        /// an empty list, and null or absence gives null. Order follows the JSON array, and each
        /// element's Sequence is carried but not used to reorder the list.
        /// </summary>
        [JsonProperty(PropertyName = "imageFilePaths")]
        public System.Collections.Generic.IList<DTOWholesaleVehicleImageFilepath> ImageFilePaths { get; set; }

        [JsonProperty(PropertyName = "dealershipRegion")]
        public string DealershipRegion { get; set; }

        [JsonProperty(PropertyName = "regionID")]
        public int? RegionID { get; set; }

        [JsonProperty(PropertyName = "regionCaption")]
        public string RegionCaption { get; set; }

        [JsonProperty(PropertyName = "displayText")]
        public string DisplayText { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// SaleStatus and SoldStatus are free strings rather than enums, so no fixed set of values
        /// is enforced and any text, including an empty string, is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "saleStatus")]
        public string SaleStatus { get; set; }

        [JsonProperty(PropertyName = "isActive")]
        public bool? IsActive { get; set; }

        /// <summary>
        /// Shortlisted and the Shortlist object are stored separately, and setting one neither sets
        /// nor clears the other.
        /// </summary>
        [JsonProperty(PropertyName = "shortlisted")]
        public bool? Shortlisted { get; set; }

        [JsonProperty(PropertyName = "shortlist")]
        public DTOWholesaleAccountVehicleShortlist Shortlist { get; set; }

        /// <summary>
        /// Like ImageFilePaths, an empty JSON array gives an empty list and a missing key gives
        /// null, so null-check before enumerating.
        /// </summary>
        [JsonProperty(PropertyName = "comments")]
        public System.Collections.Generic.IList<DTOWholesaleVehicleComment> Comments { get; set; }

        [JsonProperty(PropertyName = "soldStatus")]
        public string SoldStatus { get; set; }

        [JsonProperty(PropertyName = "myVehicle")]
        public bool? MyVehicle { get; set; }

        [JsonProperty(PropertyName = "notYetComplied")]
        public bool? NotYetComplied { get; set; }

        [JsonProperty(PropertyName = "priceIncludesDelivery")]
        public bool? PriceIncludesDelivery { get; set; }

        [JsonProperty(PropertyName = "auctionGrade")]
        public string AuctionGrade { get; set; }

        [JsonProperty(PropertyName = "auctionSheetUrl")]
        public string AuctionSheetUrl { get; set; }

        [JsonProperty(PropertyName = "clientStockId")]
        public string ClientStockId { get; set; }

        /// <summary>
        /// The three battery values are nullable and independent of FuelTypeID; this type does not
        /// require them for any fuel type.
        /// </summary>
        [JsonProperty(PropertyName = "electricBatteryPower")]
        public double? ElectricBatteryPower { get; set; }

        [JsonProperty(PropertyName = "electricBatteryRange")]
        public int? ElectricBatteryRange { get; set; }

        [JsonProperty(PropertyName = "electricBatteryHealth")]
        public double? ElectricBatteryHealth { get; set; }
    }
}
#pragma warning restore 1591
