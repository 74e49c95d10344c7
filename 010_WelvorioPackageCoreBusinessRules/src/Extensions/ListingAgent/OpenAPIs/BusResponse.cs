namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs {
    using System = global::System;

    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BusResponse {
        
        private AuxiliaryDetails auxiliaryDetails;
        
        private int categoryId;
        
        private string color;
        
        private System.Uri image;
        
        private ListingStatus listingStatus;
        
        private VehicleMakeExtended makeDetails;
        
        private string modelDetails;
        
        private int odometer;
        
        private Price priceDetails;
        
        private System.DateTimeOffset recordAdded;
        
        private System.DateTimeOffset recordModified;
        
        private bool showOnPribeLia;
        
        private string stockNumber;
        
        private int year;
        
        private VehicleStatusEnum availabilityStatus;
        
        private BackgroundCheck backgroundCheck;
        
        private string comments;
        
        private string condition;
        
        private int conditionId;
        
        private Delivery deliveryDetails;
        
        private ExternalMedia externalMedia;
        
        private System.Collections.Generic.ICollection<int> features;
        
        private System.Nullable<int> fuelId;
        
        private int imageCount;
        
        private Links links;
        
        private int seats;
        
        private string subtitle;
        
        private bool useStandardVehicleText;
        
        private string axleConfig;
        
        private int cylinderCapacity;
        
        private string differential;
        
        private string engineDetails;
        
        private decimal horsepower;
        
        private Identification identificationDetails;
        
        private string interiorDetails;
        
        private decimal orcAmount;
        
        private bool orcIncluded;
        
        private int transmissionId;
        
        private string tyreSize;
        
        private Measurements vehicleMeasurements;
        
        private Weights weightDetails;
        
        private Measurement wheelbase;
        
        [Newtonsoft.Json.JsonPropertyAttribute("auxiliaryDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public AuxiliaryDetails AuxiliaryDetails {
            get {
                return auxiliaryDetails;
            }
            set {
                auxiliaryDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("categoryId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CategoryId {
            get {
                return categoryId;
            }
            set {
                categoryId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("color", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Color {
            get {
                return color;
            }
            set {
                color = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("image", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Uri Image {
            get {
                return image;
            }
            set {
                image = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("listingStatus", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ListingStatus ListingStatus {
            get {
                return listingStatus;
            }
            set {
                listingStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("makeDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public VehicleMakeExtended MakeDetails {
            get {
                return makeDetails;
            }
            set {
                makeDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("modelDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ModelDetails {
            get {
                return modelDetails;
            }
            set {
                modelDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("odometer", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Odometer {
            get {
                return odometer;
            }
            set {
                odometer = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("priceDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Price PriceDetails {
            get {
                return priceDetails;
            }
            set {
                priceDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("recordAdded", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset RecordAdded {
            get {
                return recordAdded;
            }
            set {
                recordAdded = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("recordModified", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.DateTimeOffset RecordModified {
            get {
                return recordModified;
            }
            set {
                recordModified = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("showOnPribeLia", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool ShowOnPribeLia {
            get {
                return showOnPribeLia;
            }
            set {
                showOnPribeLia = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("stockNumber", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string StockNumber {
            get {
                return stockNumber;
            }
            set {
                stockNumber = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("year", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Year {
            get {
                return year;
            }
            set {
                year = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("availabilityStatus", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public VehicleStatusEnum AvailabilityStatus {
            get {
                return availabilityStatus;
            }
            set {
                availabilityStatus = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("backgroundCheck", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public BackgroundCheck BackgroundCheck {
            get {
                return backgroundCheck;
            }
            set {
                backgroundCheck = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("comments", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Comments {
            get {
                return comments;
            }
            set {
                comments = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("condition", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Condition {
            get {
                return condition;
            }
            set {
                condition = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("conditionId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ConditionId {
            get {
                return conditionId;
            }
            set {
                conditionId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Delivery DeliveryDetails {
            get {
                return deliveryDetails;
            }
            set {
                deliveryDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("externalMedia", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public ExternalMedia ExternalMedia {
            get {
                return externalMedia;
            }
            set {
                externalMedia = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("features", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Collections.Generic.ICollection<int> Features {
            get {
                return features;
            }
            set {
                features = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("fuelId", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public System.Nullable<int> FuelId {
            get {
                return fuelId;
            }
            set {
                fuelId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("imageCount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int ImageCount {
            get {
                return imageCount;
            }
            set {
                imageCount = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("links", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Links Links {
            get {
                return links;
            }
            set {
                links = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("seats", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Seats {
            get {
                return seats;
            }
            set {
                seats = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("subtitle", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Subtitle {
            get {
                return subtitle;
            }
            set {
                subtitle = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("useStandardVehicleText", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool UseStandardVehicleText {
            get {
                return useStandardVehicleText;
            }
            set {
                useStandardVehicleText = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("axleConfig", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string AxleConfig {
            get {
                return axleConfig;
            }
            set {
                axleConfig = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int CylinderCapacity {
            get {
                return cylinderCapacity;
            }
            set {
                cylinderCapacity = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("differential", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Differential {
            get {
                return differential;
            }
            set {
                differential = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("engineDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string EngineDetails {
            get {
                return engineDetails;
            }
            set {
                engineDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("horsepower", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal Horsepower {
            get {
                return horsepower;
            }
            set {
                horsepower = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Identification IdentificationDetails {
            get {
                return identificationDetails;
            }
            set {
                identificationDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string InteriorDetails {
            get {
                return interiorDetails;
            }
            set {
                interiorDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal OrcAmount {
            get {
                return orcAmount;
            }
            set {
                orcAmount = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OrcIncluded {
            get {
                return orcIncluded;
            }
            set {
                orcIncluded = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TransmissionId {
            get {
                return transmissionId;
            }
            set {
                transmissionId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tyreSize", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public string TyreSize {
            get {
                return tyreSize;
            }
            set {
                tyreSize = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("vehicleMeasurements", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurements VehicleMeasurements {
            get {
                return vehicleMeasurements;
            }
            set {
                vehicleMeasurements = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("weightDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Weights WeightDetails {
            get {
                return weightDetails;
            }
            set {
                weightDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("wheelbase", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Wheelbase {
            get {
                return wheelbase;
            }
            set {
                wheelbase = value;
            }
        }
    }
}
