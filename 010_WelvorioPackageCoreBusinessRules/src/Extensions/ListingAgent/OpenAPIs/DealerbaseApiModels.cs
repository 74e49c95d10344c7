/*
 * Defines the JSON shapes exchanged with the listing API through Newtonsoft.Json: request bodies
 * built from VehicleRequest and its category subclasses, the status objects for a PATCH, the paged
 * list, listing, image and metadata answers, and the exceptions raised for unexpected answers. The
 * attributes decide the wire form. NullValueHandling.Ignore drops null members when writing and
 * skips JSON nulls when reading, so nullable bools and strings get an "absent" state, while
 * non-nullable ints, longs, decimals and bools are always written, as 0 or false when unset.
 * Required.DisallowNull makes reading throw on a JSON null, and Required.Always also throws on a
 * missing key. Every JSON collection member starts as an empty list.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    using System = global::System;

    // The Dealerbase API models that the client, the response models beside this file and the
    // listing agent name and no file declares; each holds the members they use.

    /// <summary>
    /// Data common to every vehicle request; the category requests (CarRequest, BoatRequest…) add their own.
    /// </summary>
    public class VehicleRequest
    {
        /// <summary>
        /// CategoryId is a non-nullable int, so NullValueHandling.Ignore never drops it: a request
        /// built without it sends "categoryId":0. DisallowNull only acts when reading, where a JSON
        /// null here throws a JsonSerializationException and a missing key leaves 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("categoryId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CategoryId { get; set; }

        /// <summary>
        /// A null MakeDetails drops the whole "makeDetails" object from the body. When it is set,
        /// all three of its ids are written, and any unset one goes out as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("makeDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public VehicleMake MakeDetails { get; set; }

        /// <summary>
        /// ModelDetails is free text beside the numeric ids in MakeDetails. A null value leaves the
        /// "modelDetails" key out rather than sending null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("modelDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModelDetails { get; set; }

        // The vehicle's stock number, under which the API keeps the listing (/vehicle/{StockNumber}).
        [Newtonsoft.Json.JsonProperty("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockNumber { get; set; }

        /// <summary>
        /// Like CategoryId, ImageCount cannot be left out: an instance built without it sends
        /// "imageCount":0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imageCount", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ImageCount { get; set; }

        // The listing fields that the agent's request builder (ListingAgentDealerbase.BuildRequest) sets.
        [Newtonsoft.Json.JsonProperty("bullets", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Bullets { get; set; }

        [Newtonsoft.Json.JsonProperty("caption", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Caption { get; set; }

        [Newtonsoft.Json.JsonProperty("categoryBusProfile", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CategoryBusProfile { get; set; }

        /// <summary>
        /// The category-specific strings sit on the base request, so every subclass, BikeRequest
        /// included, can carry them; each is written only when it is non-null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("categoryRvMotorhome", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CategoryRvMotorhome { get; set; }

        [Newtonsoft.Json.JsonProperty("categoryTruckEngineBrake", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string CategoryTruckEngineBrake { get; set; }

        /// <summary>
        /// ComplianceDates is a string, so the serializer sends its text as it is and applies no
        /// date formatting to it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("complianceDates", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ComplianceDates { get; set; }

        [Newtonsoft.Json.JsonProperty("dimensionClearance", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DimensionClearance { get; set; }

        [Newtonsoft.Json.JsonProperty("dimensionInternalHeight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DimensionInternalHeight { get; set; }

        [Newtonsoft.Json.JsonProperty("dimensionInternalLength", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DimensionInternalLength { get; set; }

        [Newtonsoft.Json.JsonProperty("dimensionInternalWidth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string DimensionInternalWidth { get; set; }

        [Newtonsoft.Json.JsonProperty("engineDisplacements", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EngineDisplacements { get; set; }

        [Newtonsoft.Json.JsonProperty("externalBodyType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ExternalBodyType { get; set; }

        [Newtonsoft.Json.JsonProperty("faultsAccelerator", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FaultsAccelerator { get; set; }

        [Newtonsoft.Json.JsonProperty("faultsFlagSensor", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FaultsFlagSensor { get; set; }

        [Newtonsoft.Json.JsonProperty("firearmsClassification", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string FirearmsClassification { get; set; }

        [Newtonsoft.Json.JsonProperty("gpsTrackerConnections", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GpsTrackerConnections { get; set; }

        [Newtonsoft.Json.JsonProperty("gpsTrackers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string GpsTrackers { get; set; }

        /// <summary>
        /// The bool? flags from here on have three states on the wire: true and false are written,
        /// while null leaves the key out. Setting one to false therefore states a condition is
        /// absent, which is not the same as leaving it null and stating nothing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hasAccessibilityModifications", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasAccessibilityModifications { get; set; }

        [Newtonsoft.Json.JsonProperty("hasDamagedControlSystem", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasDamagedControlSystem { get; set; }

        [Newtonsoft.Json.JsonProperty("hasDamagedStructure", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasDamagedStructure { get; set; }

        [Newtonsoft.Json.JsonProperty("hasOutstandingRecall", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasOutstandingRecall { get; set; }

        [Newtonsoft.Json.JsonProperty("hasRebuiltStructure", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasRebuiltStructure { get; set; }

        [Newtonsoft.Json.JsonProperty("hasReplacedMajorComponent", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? HasReplacedMajorComponent { get; set; }

        [Newtonsoft.Json.JsonProperty("importHistory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ImportHistory { get; set; }

        [Newtonsoft.Json.JsonProperty("isDamIngress", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsDamIngress { get; set; }

        [Newtonsoft.Json.JsonProperty("isFiresDamage", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsFiresDamage { get; set; }

        [Newtonsoft.Json.JsonProperty("isInteriorBurnHoles", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsInteriorBurnHoles { get; set; }

        [Newtonsoft.Json.JsonProperty("isLeaks", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsLeaks { get; set; }

        [Newtonsoft.Json.JsonProperty("isModifications", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsModifications { get; set; }

        [Newtonsoft.Json.JsonProperty("isOdometerConcern", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsOdometerConcern { get; set; }

        [Newtonsoft.Json.JsonProperty("isRustFramePanel", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsRustFramePanel { get; set; }

        [Newtonsoft.Json.JsonProperty("isTurbo", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsTurbo { get; set; }

        [Newtonsoft.Json.JsonProperty("isVehicleWrittenOff", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? IsVehicleWrittenOff { get; set; }

        /// <summary>
        /// PriceGuide and PriceGuideDisplay are independent strings; setting one does not fill the
        /// other, and each is omitted on its own when null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("priceGuide", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PriceGuide { get; set; }

        [Newtonsoft.Json.JsonProperty("priceGuideDisplay", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string PriceGuideDisplay { get; set; }

        /// <summary>
        /// RedirectUrl is a plain string rather than a Uri, so nothing checks its form when it is
        /// written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("redirectUrl", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RedirectUrl { get; set; }

        [Newtonsoft.Json.JsonProperty("restraintNotDeployment", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string RestraintNotDeployment { get; set; }

        [Newtonsoft.Json.JsonProperty("reverseCamera", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ReverseCamera { get; set; }

        [Newtonsoft.Json.JsonProperty("saleBy", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SaleBy { get; set; }

        [Newtonsoft.Json.JsonProperty("serviceCutOut", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ServiceCutOut { get; set; }

        [Newtonsoft.Json.JsonProperty("serviceHistory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ServiceHistory { get; set; }

        [Newtonsoft.Json.JsonProperty("splitterSelection", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SplitterSelection { get; set; }

        [Newtonsoft.Json.JsonProperty("stareOwner", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StareOwner { get; set; }

        [Newtonsoft.Json.JsonProperty("steeringType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SteeringType { get; set; }

        [Newtonsoft.Json.JsonProperty("switchOffVehicle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string SwitchOffVehicle { get; set; }

        [Newtonsoft.Json.JsonProperty("truckFuelTankSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TruckFuelTankSize { get; set; }

        [Newtonsoft.Json.JsonProperty("truckFuelTankSizeRight", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TruckFuelTankSizeRight { get; set; }
    }

    /// <summary>
    /// The serializer writes the inherited VehicleRequest members and these bike members into one
    /// flat JSON object, not nested under a base key.
    /// </summary>
    public class BikeRequest : VehicleRequest
    {
        /// <summary>
        /// CylinderCapacity, EngineHours and Odometer are non-nullable ints, so each is sent even
        /// when unset, as 0. A caller that lacks a value cannot leave the key out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cylinderCapacity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CylinderCapacity { get; set; }

        [Newtonsoft.Json.JsonProperty("engineHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngineHours { get; set; }

        /// <summary>
        /// A null IdentificationDetails drops the key. When it is set, only its non-null members
        /// among registration, vin and chassis appear.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identificationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Identification IdentificationDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("odometer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Odometer { get; set; }

        /// <summary>
        /// OrcAmount is a decimal, which keeps the amount in base ten with no binary rounding.
        /// Together with OrcIncluded it is always written, as 0 and false when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orcAmount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal OrcAmount { get; set; }

        [Newtonsoft.Json.JsonProperty("orcIncluded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OrcIncluded { get; set; }

        /// <summary>
        /// TransmissionId is the only Required.Always member in these models and has no
        /// NullValueHandling. Reading JSON without "transmissionId", or with it null, throws a
        /// JsonSerializationException. Writing always emits it, as 0 if unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("transmissionId", Required = Newtonsoft.Json.Required.Always)]
        public int TransmissionId { get; set; }
    }

    /// <summary>
    /// Machinery and truck requests carry the same fields as a bus request.
    /// </summary>
    public class MachineryRequest : BusRequest
    {
        /// <summary>
        /// EngineHours is declared on MachineryRequest itself. Being a non-nullable int, it is
        /// always written, as 0 when unset.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("engineHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int EngineHours { get; set; }
    }

    public class TruckRequest : BusRequest
    {
    }

    /// <summary>
    /// Three numeric ids that together name the make, model and type. Each is always written, so an
    /// unset id goes out as 0 rather than being left out. On reading, a null id throws.
    /// </summary>
    public class VehicleMake
    {
        [Newtonsoft.Json.JsonProperty("manufacturerId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ManufacturerId { get; set; }

        [Newtonsoft.Json.JsonProperty("modelId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ModelId { get; set; }

        [Newtonsoft.Json.JsonProperty("typeId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TypeId { get; set; }
    }

    /// <summary>
    /// Declares nothing of its own, so an instance serializes to the same three ids as VehicleMake
    /// and can be assigned to MakeDetails.
    /// </summary>
    public class VehicleMakeExtended : VehicleMake
    {
    }

    /// <summary>
    /// Each identifier is optional on the wire: with only Vin set to "ABC" and the rest null, the
    /// object serializes as {"vin":"ABC"}.
    /// </summary>
    public class Identification
    {
        [Newtonsoft.Json.JsonProperty("registration", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Registration { get; set; }

        [Newtonsoft.Json.JsonProperty("vin", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Vin { get; set; }

        [Newtonsoft.Json.JsonProperty("chassis", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Chassis { get; set; }
    }

    /// <summary>
    /// Each measurement is a nested object that is left out when null, so a body can carry Gvm
    /// alone without tare or payload.
    /// </summary>
    public class Weights
    {
        [Newtonsoft.Json.JsonProperty("gvm", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Gvm { get; set; }

        [Newtonsoft.Json.JsonProperty("tare", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Tare { get; set; }

        [Newtonsoft.Json.JsonProperty("payload", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Payload { get; set; }
    }

    /// <summary>
    /// Auxiliary details of a listing; a PATCH of them changes the listing's status.
    /// </summary>
    public class AuxiliaryDetails
    {
        /// <summary>
        /// Status is nullable and nulls are ignored, so a new AuxiliaryDetails serializes to {} and
        /// a PATCH built from it carries no status. With Status = Deactivate the body becomes
        /// {"status":"Deactivate"}, because StringEnumConverter writes the text rather than the
        /// number 1.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ListingStatusActionEnum? Status { get; set; }
    }

    /// <summary>
    /// StringEnumConverter writes and reads the EnumMember values. Renaming a member therefore
    /// leaves the wire text unchanged, while changing a Value changes what is sent and what is
    /// accepted.
    /// </summary>
    public enum ListingStatusActionEnum
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Activate")]
        Activate = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"Deactivate")]
        Deactivate = 1,
    }

    public class ListingStatus
    {
        /// <summary>
        /// StringEnumConverter reads the status from its text. A JSON null throws because of
        /// DisallowNull, and a missing key leaves the enum at its zero value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public ListingStatusEnum Status { get; set; }
    }

    /// <summary>
    /// A vehicle's availability; the responses read it as text.
    /// </summary>
    public enum VehicleStatusEnum
    {
    }

    public class Price
    {
    }

    public class Delivery
    {
    }

    public class ExternalMedia
    {
    }

    public class Links
    {
    }

    public class CertifiedPreOwnedProgram
    {
    }

    /// <summary>
    /// A vehicle as the list of listings gives it.
    /// </summary>
    public class VehicleBaseResponse
    {
        /// <summary>
        /// StockNumber may be missing from an item, in which case it stays null, so code that keys
        /// listings on it must allow for null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockNumber { get; set; }

        /// <summary>
        /// A non-nullable bool under DisallowNull: an explicit null in the answer throws, and an
        /// absent key reads as false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("showOnPribeLia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowOnPribeLia { get; set; }

        /// <summary>
        /// An absent key leaves default(DateTimeOffset), the minimum value, so any comparison by
        /// RecordModified treats such an item as the oldest. A JSON null throws instead.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("recordModified", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset RecordModified { get; set; }

        /// <summary>
        /// ListingStatus is null when the item has no "listingStatus", so a reader must check it
        /// before using its Status.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("listingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ListingStatus ListingStatus { get; set; }
    }

    public class VehicleBaseResponsePagedResponse
    {
        /// <summary>
        /// Items starts as an empty list. Because ignored nulls also apply when reading, both a
        /// missing and a null "items" leave it empty, and Newtonsoft adds the page's entries to
        /// this existing list.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("items", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<VehicleBaseResponse> Items { get; set; } = new System.Collections.Generic.List<VehicleBaseResponse>();

        /// <summary>
        /// An absent count reads as 0, so a loop bounded by TotalPages treats such an answer as
        /// having no pages at all.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("totalPages", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long TotalPages { get; set; }
    }

    /// <summary>
    /// A listing as the API gives it back after it is read, added or changed.
    /// </summary>
    public class VehicleResponse
    {
        [Newtonsoft.Json.JsonProperty("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockNumber { get; set; }
    }

    public class ImageResponse
    {
        /// <summary>
        /// ImageId is a long under DisallowNull: a JSON null throws, and a missing id reads as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imageId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long ImageId { get; set; }

        /// <summary>
        /// A missing displayOrder reads as 0, which ImagePositionFromText reports as no position.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("displayOrder", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// A missing checksum stays null, and a missing fileSize below reads as 0, so the two
        /// cannot tell "unknown" from an actual zero size.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("checksum", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Checksum { get; set; }

        [Newtonsoft.Json.JsonProperty("fileSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long FileSize { get; set; }

        /// <summary>
        /// The image's numbered position on the listing; 0 for an image without one.
        /// </summary>
        public int ImagePositionFromText()
        {
            // Values of 1 and up pass through, so 3 gives 3. Both 0 and negative orders, such as
            // -2, give 0, which leaves callers a single value meaning "no position".
            return DisplayOrder > 0 ? DisplayOrder : 0;
        }
    }

    /// <summary>
    /// An entry of the API's metadata (a manufacturer, transmission, layout…), matched by name or one of its external names within a category.
    /// </summary>
    public class MetadataBase
    {
        /// <summary>
        /// Id is read under DisallowNull: a JSON null throws, and a missing key leaves 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Id { get; set; }

        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// After deserialization ExternalNames is an empty list rather than null, so a name match
        /// can check Name and then walk these entries without a null test.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("externalNames", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<string> ExternalNames { get; set; } = new System.Collections.Generic.List<string>();

        /// <summary>
        /// The category ids under which this entry applies. An answer that omits them leaves the
        /// list empty, so a category-filtered lookup skips the entry.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("categoriesSupported", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> CategoriesSupported { get; set; } = new System.Collections.Generic.List<int>();
    }

    /// <summary>
    /// A name the API holds no metadata entry for, with the categories it is offered in (012's
    /// ExportVehicleOverrideMappingForm matches body styles against them).
    /// </summary>
    public class UnmappedEntity
    {
        /// <summary>
        /// Name is the text that found no entry. Like the list below, it is left out when null on
        /// writing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        [Newtonsoft.Json.JsonProperty("categoriesSupported", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> CategoriesSupported { get; set; } = new System.Collections.Generic.List<int>();
    }

    public class ModelMetadata : MetadataBase
    {
        /// <summary>
        /// Each model carries its own types as MetadataBase entries. MetadataResponse holds no list
        /// of types, so types are reached through a model's VehicleTypes.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("vehicleTypes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MetadataBase> VehicleTypes { get; set; } = new System.Collections.Generic.List<MetadataBase>();
    }

    public class MetadataResponse
    {
        /// <summary>
        /// Each of the four lists is empty rather than null when the answer leaves it out, so a
        /// lookup over one of them simply finds nothing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("manufacturers", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MetadataBase> Manufacturers { get; set; } = new System.Collections.Generic.List<MetadataBase>();

        [Newtonsoft.Json.JsonProperty("transmissions", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MetadataBase> Transmissions { get; set; } = new System.Collections.Generic.List<MetadataBase>();

        [Newtonsoft.Json.JsonProperty("constructionTypes", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MetadataBase> ConstructionTypes { get; set; } = new System.Collections.Generic.List<MetadataBase>();

        [Newtonsoft.Json.JsonProperty("layouts", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<MetadataBase> Layouts { get; set; } = new System.Collections.Generic.List<MetadataBase>();
    }

    /// <summary>
    /// The body of an error answer.
    /// </summary>
    public class ProblemDetails
    {
    }

    public class ValidationProblemDetails : ProblemDetails
    {
    }

    /// <summary>
    /// An answer of the API that is not the one asked for: its status, body and headers.
    /// </summary>
    public class ApiException : System.Exception
    {
        /// <summary>
        /// StatusCode, Response and Headers have private setters and are set only by the
        /// constructor, so they keep the answer's values as given when the exception was made.
        /// </summary>
        public int StatusCode { get; private set; }

        public string Response { get; private set; }

        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> Headers { get; private set; }

        /// <summary>
        /// The base message joins the text, status and body. For example, "Unexpected status", 404
        /// and "{}" give "Unexpected status (404) {}", while a null body adds nothing after "(404)
        /// ".
        /// </summary>
        public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, System.Exception innerException)
            : base(message + " (" + statusCode + ") " + response, innerException)
        {
            StatusCode = statusCode;
            Response = response;
            // The headers reference is kept as passed, and the constructor applies no null check
            // to it.
            Headers = headers;
        }
    }

    public class ApiException<TResult> : ApiException
    {
        /// <summary>
        /// Result holds the error body already read into TResult, for example a ProblemDetails,
        /// beside the raw text in Response.
        /// </summary>
        public TResult Result { get; private set; }

        /// <summary>
        /// The constructor passes everything but the result to the base, so the message is built in
        /// the same way as for ApiException.
        /// </summary>
        public ApiException(string message, int statusCode, string response, System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IEnumerable<string>> headers, TResult result, System.Exception innerException)
            : base(message, statusCode, response, headers, innerException)
        {
            Result = result;
        }
    }
}
