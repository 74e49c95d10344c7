namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]

    public class UnassignedVehicleResponse {
        private AuxiliaryDetails _auxiliaryDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("auxiliaryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  AuxiliaryDetails AuxiliaryDetails { 
            get { return _auxiliaryDetails; }
            set 
            {
            
                _auxiliaryDetails = value; 
            
            }
        }
        
        private int _categoryId;
        [Newtonsoft.Json.JsonPropertyAttribute("categoryId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int CategoryId { 
            get { return _categoryId; }
            set 
            {
            
                _categoryId = value; 
            
            }
        }
        
        private string _color;
        [Newtonsoft.Json.JsonPropertyAttribute("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string Color { 
            get { return _color; }
            set 
            {
            
                _color = value; 
            
            }
        }
        
        private System.Uri _image;
        [Newtonsoft.Json.JsonPropertyAttribute("image", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  System.Uri Image { 
            get { return _image; }
            set 
            {
            
                _image = value; 
            
            }
        }
        
        private ListingStatus _listingStatus;
        [Newtonsoft.Json.JsonPropertyAttribute("listingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  ListingStatus ListingStatus { 
            get { return _listingStatus; }
            set 
            {
            
                _listingStatus = value; 
            
            }
        }
        
        private VehicleMakeExtended _makeDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("makeDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  VehicleMakeExtended MakeDetails { 
            get { return _makeDetails; }
            set 
            {
            
                _makeDetails = value; 
            
            }
        }
        
        private string _modelDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("modelDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string ModelDetails { 
            get { return _modelDetails; }
            set 
            {
            
                _modelDetails = value; 
            
            }
        }
        
        private int _odometer;
        [Newtonsoft.Json.JsonPropertyAttribute("odometer", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int Odometer { 
            get { return _odometer; }
            set 
            {
            
                _odometer = value; 
            
            }
        }
        
        private Price _priceDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("priceDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Price PriceDetails { 
            get { return _priceDetails; }
            set 
            {
            
                _priceDetails = value; 
            
            }
        }
        
        private System.DateTimeOffset _recordAdded;
        [Newtonsoft.Json.JsonPropertyAttribute("recordAdded", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  System.DateTimeOffset RecordAdded { 
            get { return _recordAdded; }
            set 
            {
            
                _recordAdded = value; 
            
            }
        }
        
        private System.DateTimeOffset _recordModified;
        [Newtonsoft.Json.JsonPropertyAttribute("recordModified", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  System.DateTimeOffset RecordModified { 
            get { return _recordModified; }
            set 
            {
            
                _recordModified = value; 
            
            }
        }
        
        private bool _showOnPribeLia;
        [Newtonsoft.Json.JsonPropertyAttribute("showOnPribeLia", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool ShowOnPribeLia { 
            get { return _showOnPribeLia; }
            set 
            {
            
                _showOnPribeLia = value; 
            
            }
        }
        
        private string _stockNumber;
        [Newtonsoft.Json.JsonPropertyAttribute("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string StockNumber { 
            get { return _stockNumber; }
            set 
            {
            
                _stockNumber = value; 
            
            }
        }
        
        private int _year;
        [Newtonsoft.Json.JsonPropertyAttribute("year", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int Year { 
            get { return _year; }
            set 
            {
            
                _year = value; 
            
            }
        }
        
        private VehicleStatusEnum _availabilityStatus;
        [Newtonsoft.Json.JsonPropertyAttribute("availabilityStatus", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public  VehicleStatusEnum AvailabilityStatus { 
            get { return _availabilityStatus; }
            set 
            {
            
                _availabilityStatus = value; 
            
            }
        }
        
        private BackgroundCheck _backgroundCheck;
        [Newtonsoft.Json.JsonPropertyAttribute("backgroundCheck", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public  BackgroundCheck BackgroundCheck { 
            get { return _backgroundCheck; }
            set 
            {
            
                _backgroundCheck = value; 
            
            }
        }
        
        private string _comments;
        [Newtonsoft.Json.JsonPropertyAttribute("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string Comments { 
            get { return _comments; }
            set 
            {
            
                _comments = value; 
            
            }
        }
        
        private string _condition;
        [Newtonsoft.Json.JsonPropertyAttribute("condition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string Condition { 
            get { return _condition; }
            set 
            {
            
                _condition = value; 
            
            }
        }
        
        private int _conditionId;
        [Newtonsoft.Json.JsonPropertyAttribute("conditionId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int ConditionId { 
            get { return _conditionId; }
            set 
            {
            
                _conditionId = value; 
            
            }
        }
        
        private Delivery _deliveryDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("deliveryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Delivery DeliveryDetails { 
            get { return _deliveryDetails; }
            set 
            {
            
                _deliveryDetails = value; 
            
            }
        }
        
        private ExternalMedia _externalMedia;
        [Newtonsoft.Json.JsonPropertyAttribute("externalMedia", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  ExternalMedia ExternalMedia { 
            get { return _externalMedia; }
            set 
            {
            
                _externalMedia = value; 
            
            }
        }
        
        private System.Collections.Generic.ICollection<int> _features;
        [Newtonsoft.Json.JsonPropertyAttribute("features", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  System.Collections.Generic.ICollection<int> Features { 
            get { return _features; }
            set 
            {
            
                _features = value; 
            
            }
        }
        
        private int? _fuelId;
        [Newtonsoft.Json.JsonPropertyAttribute("fuelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int? FuelId { 
            get { return _fuelId; }
            set 
            {
            
                _fuelId = value; 
            
            }
        }
        
        private int _imageCount;
        [Newtonsoft.Json.JsonPropertyAttribute("imageCount", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int ImageCount { 
            get { return _imageCount; }
            set 
            {
            
                _imageCount = value; 
            
            }
        }
        
        private Links _links;
        [Newtonsoft.Json.JsonPropertyAttribute("links", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Links Links { 
            get { return _links; }
            set 
            {
            
                _links = value; 
            
            }
        }
        
        private int _seats;
        [Newtonsoft.Json.JsonPropertyAttribute("seats", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int Seats { 
            get { return _seats; }
            set 
            {
            
                _seats = value; 
            
            }
        }
        
        private string _subtitle;
        [Newtonsoft.Json.JsonPropertyAttribute("subtitle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string Subtitle { 
            get { return _subtitle; }
            set 
            {
            
                _subtitle = value; 
            
            }
        }
        
        private bool _useStandardVehicleText;
        [Newtonsoft.Json.JsonPropertyAttribute("useStandardVehicleText", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool UseStandardVehicleText { 
            get { return _useStandardVehicleText; }
            set 
            {
            
                _useStandardVehicleText = value; 
            
            }
        }
        
        private string _axleConfig;
        [Newtonsoft.Json.JsonPropertyAttribute("axleConfig", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string AxleConfig { 
            get { return _axleConfig; }
            set 
            {
            
                _axleConfig = value; 
            
            }
        }
        
        private Measurement _beam;
        [Newtonsoft.Json.JsonPropertyAttribute("beam", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement Beam { 
            get { return _beam; }
            set 
            {
            
                _beam = value; 
            
            }
        }
        
        private int? _berth;
        [Newtonsoft.Json.JsonPropertyAttribute("berth", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int? Berth { 
            get { return _berth; }
            set 
            {
            
                _berth = value; 
            
            }
        }
        
        private bool? _cacheFranchiseDealerDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("cacheFranchiseDealerDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool? CacheFranchiseDealerDetails { 
            get { return _cacheFranchiseDealerDetails; }
            set 
            {
            
                _cacheFranchiseDealerDetails = value; 
            
            }
        }
        
        private int? _certifiedPreOwnedProgramId;
        [Newtonsoft.Json.JsonPropertyAttribute("certifiedPreOwnedProgramId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int? CertifiedPreOwnedProgramId { 
            get { return _certifiedPreOwnedProgramId; }
            set 
            {
            
                _certifiedPreOwnedProgramId = value; 
            
            }
        }
        
        private int _constructionTypeId;
        [Newtonsoft.Json.JsonPropertyAttribute("constructionTypeId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int ConstructionTypeId { 
            get { return _constructionTypeId; }
            set 
            {
            
                _constructionTypeId = value; 
            
            }
        }
        
        private int _cylinderCapacity;
        [Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int CylinderCapacity { 
            get { return _cylinderCapacity; }
            set 
            {
            
                _cylinderCapacity = value; 
            
            }
        }
        
        private string _differential;
        [Newtonsoft.Json.JsonPropertyAttribute("differential", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string Differential { 
            get { return _differential; }
            set 
            {
            
                _differential = value; 
            
            }
        }
        
        private Measurement _displacement;
        [Newtonsoft.Json.JsonPropertyAttribute("displacement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement Displacement { 
            get { return _displacement; }
            set 
            {
            
                _displacement = value; 
            
            }
        }
        
        private Measurement _draft;
        [Newtonsoft.Json.JsonPropertyAttribute("draft", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement Draft { 
            get { return _draft; }
            set 
            {
            
                _draft = value; 
            
            }
        }
        
        private string _engineDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("engineDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string EngineDetails { 
            get { return _engineDetails; }
            set 
            {
            
                _engineDetails = value; 
            
            }
        }
        
        private int _engineHours;
        [Newtonsoft.Json.JsonPropertyAttribute("engineHours", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int EngineHours { 
            get { return _engineHours; }
            set 
            {
            
                _engineHours = value; 
            
            }
        }
        
        private Measurement _fuelCapacity;
        [Newtonsoft.Json.JsonPropertyAttribute("fuelCapacity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement FuelCapacity { 
            get { return _fuelCapacity; }
            set 
            {
            
                _fuelCapacity = value; 
            
            }
        }
        
        private decimal _horsepower;
        [Newtonsoft.Json.JsonPropertyAttribute("horsepower", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  decimal Horsepower { 
            get { return _horsepower; }
            set 
            {
            
                _horsepower = value; 
            
            }
        }
        
        private bool _lamsApproved;
        [Newtonsoft.Json.JsonPropertyAttribute("lamsApproved", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool LamsApproved { 
            get { return _lamsApproved; }
            set 
            {
            
                _lamsApproved = value; 
            
            }
        }
        
        private Measurement _length;
        [Newtonsoft.Json.JsonPropertyAttribute("length", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement Length { 
            get { return _length; }
            set 
            {
            
                _length = value; 
            
            }
        }
        
        private int? _locationId;
        [Newtonsoft.Json.JsonPropertyAttribute("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int? LocationId { 
            get { return _locationId; }
            set 
            {
            
                _locationId = value; 
            
            }
        }
        
        private Identification _identificationDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Identification IdentificationDetails { 
            get { return _identificationDetails; }
            set 
            {
            
                _identificationDetails = value; 
            
            }
        }
        
        private string _interiorDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string InteriorDetails { 
            get { return _interiorDetails; }
            set 
            {
            
                _interiorDetails = value; 
            
            }
        }
        
        private System.Collections.Generic.ICollection<int> _layout;
        [Newtonsoft.Json.JsonPropertyAttribute("layout", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  System.Collections.Generic.ICollection<int> Layout { 
            get { return _layout; }
            set 
            {
            
                _layout = value; 
            
            }
        }
        
        private decimal _orcAmount;
        [Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  decimal OrcAmount { 
            get { return _orcAmount; }
            set 
            {
            
                _orcAmount = value; 
            
            }
        }
        
        private bool _orcIncluded;
        [Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool OrcIncluded { 
            get { return _orcIncluded; }
            set 
            {
            
                _orcIncluded = value; 
            
            }
        }
        
        private int _propulsionId;
        [Newtonsoft.Json.JsonPropertyAttribute("propulsionId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int PropulsionId { 
            get { return _propulsionId; }
            set 
            {
            
                _propulsionId = value; 
            
            }
        }
        
        private bool _selfContained;
        [Newtonsoft.Json.JsonPropertyAttribute("selfContained", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  bool SelfContained { 
            get { return _selfContained; }
            set 
            {
            
                _selfContained = value; 
            
            }
        }
        
        private int _transmissionId;
        [Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required = Newtonsoft.Json.Required.Always, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  int TransmissionId { 
            get { return _transmissionId; }
            set 
            {
            
                _transmissionId = value; 
            
            }
        }
        
        private string _tyreSize;
        [Newtonsoft.Json.JsonPropertyAttribute("tyreSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  string TyreSize { 
            get { return _tyreSize; }
            set 
            {
            
                _tyreSize = value; 
            
            }
        }
        
        private Measurement _waterCapacity;
        [Newtonsoft.Json.JsonPropertyAttribute("waterCapacity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement WaterCapacity { 
            get { return _waterCapacity; }
            set 
            {
            
                _waterCapacity = value; 
            
            }
        }
        
        private Weights _weightDetails;
        [Newtonsoft.Json.JsonPropertyAttribute("weightDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Weights WeightDetails { 
            get { return _weightDetails; }
            set 
            {
            
                _weightDetails = value; 
            
            }
        }
        
        private Measurement _wheelbase;
        [Newtonsoft.Json.JsonPropertyAttribute("wheelbase", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurement Wheelbase { 
            get { return _wheelbase; }
            set 
            {
            
                _wheelbase = value; 
            
            }
        }
        
        private Measurements _vehicleMeasurements;
        [Newtonsoft.Json.JsonPropertyAttribute("vehicleMeasurements", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public  Measurements VehicleMeasurements { 
            get { return _vehicleMeasurements; }
            set 
            {
            
                _vehicleMeasurements = value; 
            
            }
        }
    }
}
