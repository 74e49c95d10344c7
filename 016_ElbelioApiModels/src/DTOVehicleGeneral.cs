/*
 * Carries the general identity, registration and size data of one vehicle as JSON through
 * Newtonsoft.Json, with each property tied to a camel-case key by its attribute. The same type
 * holds measurements for several kinds of vehicle, so most fields are expected to stay null for
 * any given record. Ids for manufacturer, model, variant, body style and construct type appear
 * both as nullable Guids and as DTOLookupExternal objects that nothing keeps in agreement. The
 * class has no logic, no shared state and no required call order.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    public class DTOVehicleGeneral
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleGeneral class.
        /// </summary>
        public DTOVehicleGeneral()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleGeneral class.
        /// </summary>
        public DTOVehicleGeneral(System.Guid? vehicleId = default(System.Guid?), string vehicleClass = default(string), System.Guid? manufacturerId = default(System.Guid?), System.Guid? modelId = default(System.Guid?), System.Guid? variantId = default(System.Guid?), int? manuYear = default(int?), System.Guid? bodyStyleId = default(System.Guid?), string chassisExtras = default(string), string chassisType = default(string), System.Guid? constructTypeId = default(System.Guid?), bool? adminFlagsRegisteredLocal = default(bool?), string regNo = default(string), bool? adminFlagsReRegisteredLocal = default(bool?), int? regYearLocal = default(int?), int? stockNo = default(int?), string vin = default(string), string chassisNo = default(string), string engineNo = default(string), int? wheelbase = default(int?), double? boatLength = default(double?), double? boatBeam = default(double?), double? boatDraft = default(double?), double? caravanLength = default(double?), double? caravanWidth = default(double?), double? deckHeight = default(double?), double? deckWidth = default(double?), double? deckLength = default(double?), int? gvm = default(int?), int? tare = default(int?), int? glw = default(int?), int? gcw = default(int?), int? seatHeight = default(int?), int? groundClearance = default(int?), int? dryWeight = default(int?), int? fuelCapacity = default(int?), int? motorhomeLength = default(int?), int? motorhomeWidth = default(int?), string hubSerialNo = default(string), string hubModelNo = default(string), DTOFuelSaverResultExtended fuelSaverResult = default(DTOFuelSaverResultExtended), DTOLookupExternal manufacturer = default(DTOLookupExternal), DTOLookupExternal model = default(DTOLookupExternal), DTOLookupExternal variant = default(DTOLookupExternal), DTOLookupExternal bodyStyle = default(DTOLookupExternal), DTOLookupExternal constructType = default(DTOLookupExternal))
        {
            // Each argument is assigned straight to its property with no validation or defaulting.
            // Named arguments let a caller build a partial record, and every omitted field stays
            // null.
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            ManufacturerId = manufacturerId;
            ModelId = modelId;
            VariantId = variantId;
            ManuYear = manuYear;
            BodyStyleId = bodyStyleId;
            ChassisExtras = chassisExtras;
            ChassisType = chassisType;
            ConstructTypeId = constructTypeId;
            // The nullable bool gives three states. Null means the key was absent or explicitly
            // null, which is distinct from false.
            AdminFlagsRegisteredLocal = adminFlagsRegisteredLocal;
            RegNo = regNo;
            AdminFlagsReRegisteredLocal = adminFlagsReRegisteredLocal;
            RegYearLocal = regYearLocal;
            StockNo = stockNo;
            Vin = vin;
            ChassisNo = chassisNo;
            EngineNo = engineNo;
            Wheelbase = wheelbase;
            BoatLength = boatLength;
            BoatBeam = boatBeam;
            BoatDraft = boatDraft;
            CaravanLength = caravanLength;
            CaravanWidth = caravanWidth;
            DeckHeight = deckHeight;
            DeckWidth = deckWidth;
            DeckLength = deckLength;
            Gvm = gvm;
            Tare = tare;
            Glw = glw;
            Gcw = gcw;
            SeatHeight = seatHeight;
            GroundClearance = groundClearance;
            DryWeight = dryWeight;
            FuelCapacity = fuelCapacity;
            MotorhomeLength = motorhomeLength;
            MotorhomeWidth = motorhomeWidth;
            HubSerialNo = hubSerialNo;
            HubModelNo = hubModelNo;
            FuelSaverResult = fuelSaverResult;
            Manufacturer = manufacturer;
            Model = model;
            Variant = variant;
            BodyStyle = bodyStyle;
            ConstructType = constructType;
        }

        /// <summary>
        /// VehicleId is a nullable Guid. An absent key gives null, and a caller that needs an id
        /// must check HasValue before using Value.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// ManufacturerId is independent of the Manufacturer lookup further down. Setting one does
        /// not set or check the other.
        /// </summary>
        [JsonProperty(PropertyName = "manufacturerId")]
        public System.Guid? ManufacturerId { get; set; }

        [JsonProperty(PropertyName = "modelId")]
        public System.Guid? ModelId { get; set; }

        [JsonProperty(PropertyName = "variantId")]
        public System.Guid? VariantId { get; set; }

        /// <summary>
        /// ManuYear is a bare nullable int with no range check, so any integer, including zero or
        /// negative, is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "manuYear")]
        public int? ManuYear { get; set; }

        [JsonProperty(PropertyName = "bodyStyleId")]
        public System.Guid? BodyStyleId { get; set; }

        [JsonProperty(PropertyName = "chassisExtras")]
        public string ChassisExtras { get; set; }

        [JsonProperty(PropertyName = "chassisType")]
        public string ChassisType { get; set; }

        [JsonProperty(PropertyName = "constructTypeId")]
        public System.Guid? ConstructTypeId { get; set; }

        [JsonProperty(PropertyName = "adminFlagsRegisteredLocal")]
        public bool? AdminFlagsRegisteredLocal { get; set; }

        /// <summary>
        /// RegNo, Vin, ChassisNo and EngineNo are free strings. No length, character set or format
        /// is checked here.
        /// </summary>
        [JsonProperty(PropertyName = "regNo")]
        public string RegNo { get; set; }

        [JsonProperty(PropertyName = "adminFlagsReRegisteredLocal")]
        public bool? AdminFlagsReRegisteredLocal { get; set; }

        [JsonProperty(PropertyName = "regYearLocal")]
        public int? RegYearLocal { get; set; }

        /// <summary>
        /// StockNo is numeric, unlike RegNo, so a stock number with letters or leading zeros cannot
        /// be kept as written.
        /// </summary>
        [JsonProperty(PropertyName = "stockNo")]
        public int? StockNo { get; set; }

        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        [JsonProperty(PropertyName = "chassisNo")]
        public string ChassisNo { get; set; }

        [JsonProperty(PropertyName = "engineNo")]
        public string EngineNo { get; set; }

        [JsonProperty(PropertyName = "wheelbase")]
        public int? Wheelbase { get; set; }

        /// <summary>
        /// The boat, caravan and deck dimensions are nullable doubles, so they can carry fractions
        /// such as 7.5. The motorhome and weight fields below are ints.
        /// </summary>
        [JsonProperty(PropertyName = "boatLength")]
        public double? BoatLength { get; set; }

        [JsonProperty(PropertyName = "boatBeam")]
        public double? BoatBeam { get; set; }

        [JsonProperty(PropertyName = "boatDraft")]
        public double? BoatDraft { get; set; }

        [JsonProperty(PropertyName = "caravanLength")]
        public double? CaravanLength { get; set; }

        [JsonProperty(PropertyName = "caravanWidth")]
        public double? CaravanWidth { get; set; }

        [JsonProperty(PropertyName = "deckHeight")]
        public double? DeckHeight { get; set; }

        [JsonProperty(PropertyName = "deckWidth")]
        public double? DeckWidth { get; set; }

        [JsonProperty(PropertyName = "deckLength")]
        public double? DeckLength { get; set; }

        /// <summary>
        /// Gvm, Tare, Glw and Gcw are kept as named, as nullable ints. No relation between them,
        /// such as one being larger than another, is enforced.
        /// </summary>
        [JsonProperty(PropertyName = "gvm")]
        public int? Gvm { get; set; }

        [JsonProperty(PropertyName = "tare")]
        public int? Tare { get; set; }

        [JsonProperty(PropertyName = "glw")]
        public int? Glw { get; set; }

        [JsonProperty(PropertyName = "gcw")]
        public int? Gcw { get; set; }

        [JsonProperty(PropertyName = "seatHeight")]
        public int? SeatHeight { get; set; }

        [JsonProperty(PropertyName = "groundClearance")]
        public int? GroundClearance { get; set; }

        [JsonProperty(PropertyName = "dryWeight")]
        public int? DryWeight { get; set; }

        [JsonProperty(PropertyName = "fuelCapacity")]
        public int? FuelCapacity { get; set; }

        /// <summary>
        /// MotorhomeLength and MotorhomeWidth are ints while CaravanLength and CaravanWidth are
        /// doubles. Code that copies values between them must round or truncate explicitly.
        /// </summary>
        [JsonProperty(PropertyName = "motorhomeLength")]
        public int? MotorhomeLength { get; set; }

        [JsonProperty(PropertyName = "motorhomeWidth")]
        public int? MotorhomeWidth { get; set; }

        /// <summary>
        /// HubSerialNo and HubModelNo are free strings with no format check.
        /// </summary>
        [JsonProperty(PropertyName = "hubSerialNo")]
        public string HubSerialNo { get; set; }

        [JsonProperty(PropertyName = "hubModelNo")]
        public string HubModelNo { get; set; }

        /// <summary>
        /// FuelSaverResult is a nested object serialized under its own key. It is null unless a
        /// caller or the incoming JSON supplies it.
        /// </summary>
        [JsonProperty(PropertyName = "fuelSaverResult")]
        public DTOFuelSaverResultExtended FuelSaverResult { get; set; }

        /// <summary>
        /// These lookup objects only mirror the id fields above for display. Under default
        /// settings, a null lookup is written as JSON null.
        /// </summary>
        [JsonProperty(PropertyName = "manufacturer")]
        public DTOLookupExternal Manufacturer { get; set; }

        [JsonProperty(PropertyName = "model")]
        public DTOLookupExternal Model { get; set; }

        [JsonProperty(PropertyName = "variant")]
        public DTOLookupExternal Variant { get; set; }

        [JsonProperty(PropertyName = "bodyStyle")]
        public DTOLookupExternal BodyStyle { get; set; }

        [JsonProperty(PropertyName = "constructType")]
        public DTOLookupExternal ConstructType { get; set; }

    }
}
