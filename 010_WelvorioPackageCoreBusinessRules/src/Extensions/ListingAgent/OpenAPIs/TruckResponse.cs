namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class TruckResponse
    {
        [Newtonsoft.Json.JsonPropertyAttribute("auxiliaryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public AuxiliaryDetails AuxiliaryDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("categoryId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CategoryId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Color { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("image", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Uri Image { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("listingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ListingStatus ListingStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("makeDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public VehicleMakeExtended MakeDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("modelDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModelDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("odometer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Odometer { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("priceDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price PriceDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("recordAdded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset RecordAdded { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("recordModified", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset RecordModified { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("showOnPribeLia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowOnPribeLia { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockNumber { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("year", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Year { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("availabilityStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public VehicleStatusEnum AvailabilityStatus { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("backgroundCheck", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BackgroundCheck BackgroundCheck { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comments { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("condition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Condition { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("conditionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ConditionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("deliveryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Delivery DeliveryDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("externalMedia", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ExternalMedia ExternalMedia { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("features", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> Features { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fuelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? FuelId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("imageCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ImageCount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("links", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Links Links { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("seats", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Seats { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("subtitle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Subtitle { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("useStandardVehicleText", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UseStandardVehicleText { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("axleConfig", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AxleConfig { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CylinderCapacity { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("differential", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Differential { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("engineDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EngineDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("horsepower", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Horsepower { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Identification IdentificationDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InteriorDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal OrcAmount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OrcIncluded { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TransmissionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("tyreSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TyreSize { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("weightDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Weights WeightDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("wheelbase", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Wheelbase { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("vehicleMeasurements", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurements VehicleMeasurements { get; set; }
    }
}
