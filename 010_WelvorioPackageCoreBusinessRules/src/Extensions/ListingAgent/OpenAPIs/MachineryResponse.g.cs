namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs{
	using System = global::System;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class MachineryResponse
	{
		private AuxiliaryDetails _auxiliaryDetails;
		private int _categoryId;
		private string _color;
		private System.Uri _image;
		private ListingStatus _listingStatus;
		private VehicleMakeExtended _makeDetails;
		private string _modelDetails;
		private int _odometer;
		private Price _priceDetails;
		private System.DateTimeOffset _recordAdded;
		private System.DateTimeOffset _recordModified;
		private bool _showOnPribeLia;
		private string _stockNumber;
		private int _year;
		private VehicleStatusEnum _availabilityStatus;
		private BackgroundCheck _backgroundCheck;
		private string _comments;
		private string _condition;
		private int _conditionId;
		private Delivery _deliveryDetails;
		private ExternalMedia _externalMedia;
		private System.Collections.Generic.ICollection<int> _features;
		private int? _fuelId;
		private int _imageCount;
		private Links _links;
		private int _seats;
		private string _subtitle;
		private bool _useStandardVehicleText;
		private string _axleConfig;
		private int _cylinderCapacity;
		private string _differential;
		private string _engineDetails;
		private int _engineHours;
		private decimal _horsepower;
		private string _interiorDetails;
		private Identification _identificationDetails;
		private decimal _orcAmount;
		private bool _orcIncluded;
		private int _transmissionId;
		private string _tyreSize;
		private Measurements _vehicleMeasurements;
		private Weights _weightDetails;
		private Measurement _wheelbase;
		
		[Newtonsoft.Json.JsonPropertyAttribute("auxiliaryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public AuxiliaryDetails AuxiliaryDetails
		{
			get
			{
				return this._auxiliaryDetails;
			}
			
			set
			{
				this._auxiliaryDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("categoryId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int CategoryId
		{
			get
			{
				return this._categoryId;
			}
			
			set
			{
				this._categoryId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("color", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Color
		{
			get
			{
				return this._color;
			}
			
			set
			{
				this._color = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("image", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Uri Image
		{
			get
			{
				return this._image;
			}
			
			set
			{
				this._image = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("listingStatus", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ListingStatus ListingStatus
		{
			get
			{
				return this._listingStatus;
			}
			
			set
			{
				this._listingStatus = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("makeDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public VehicleMakeExtended MakeDetails
		{
			get
			{
				return this._makeDetails;
			}
			
			set
			{
				this._makeDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("modelDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string ModelDetails
		{
			get
			{
				return this._modelDetails;
			}
			
			set
			{
				this._modelDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("odometer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Odometer
		{
			get
			{
				return this._odometer;
			}
			
			set
			{
				this._odometer = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("priceDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Price PriceDetails
		{
			get
			{
				return this._priceDetails;
			}
			
			set
			{
				this._priceDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("recordAdded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset RecordAdded
		{
			get
			{
				return this._recordAdded;
			}
			
			set
			{
				this._recordAdded = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("recordModified", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.DateTimeOffset RecordModified
		{
			get
			{
				return this._recordModified;
			}
			
			set
			{
				this._recordModified = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("showOnPribeLia", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool ShowOnPribeLia
		{
			get
			{
				return this._showOnPribeLia;
			}
			
			set
			{
				this._showOnPribeLia = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("stockNumber", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string StockNumber
		{
			get
			{
				return this._stockNumber;
			}
			
			set
			{
				this._stockNumber = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("year", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Year
		{
			get
			{
				return this._year;
			}
			
			set
			{
				this._year = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("availabilityStatus", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public VehicleStatusEnum AvailabilityStatus
		{
			get
			{
				return this._availabilityStatus;
			}
			
			set
			{
				this._availabilityStatus = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("backgroundCheck", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BackgroundCheck BackgroundCheck
		{
			get
			{
				return this._backgroundCheck;
			}
			
			set
			{
				this._backgroundCheck = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("comments", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Comments
		{
			get
			{
				return this._comments;
			}
			
			set
			{
				this._comments = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("condition", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Condition
		{
			get
			{
				return this._condition;
			}
			
			set
			{
				this._condition = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("conditionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int ConditionId
		{
			get
			{
				return this._conditionId;
			}
			
			set
			{
				this._conditionId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("deliveryDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Delivery DeliveryDetails
		{
			get
			{
				return this._deliveryDetails;
			}
			
			set
			{
				this._deliveryDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("externalMedia", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public ExternalMedia ExternalMedia
		{
			get
			{
				return this._externalMedia;
			}
			
			set
			{
				this._externalMedia = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("features", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<int> Features
		{
			get
			{
				return this._features;
			}
			
			set
			{
				this._features = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("fuelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int? FuelId
		{
			get
			{
				return this._fuelId;
			}
			
			set
			{
				this._fuelId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("imageCount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int ImageCount
		{
			get
			{
				return this._imageCount;
			}
			
			set
			{
				this._imageCount = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("links", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Links Links
		{
			get
			{
				return this._links;
			}
			
			set
			{
				this._links = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("seats", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Seats
		{
			get
			{
				return this._seats;
			}
			
			set
			{
				this._seats = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("subtitle", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Subtitle
		{
			get
			{
				return this._subtitle;
			}
			
			set
			{
				this._subtitle = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("useStandardVehicleText", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool UseStandardVehicleText
		{
			get
			{
				return this._useStandardVehicleText;
			}
			
			set
			{
				this._useStandardVehicleText = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("axleConfig", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string AxleConfig
		{
			get
			{
				return this._axleConfig;
			}
			
			set
			{
				this._axleConfig = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int CylinderCapacity
		{
			get
			{
				return this._cylinderCapacity;
			}
			
			set
			{
				this._cylinderCapacity = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("differential", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Differential
		{
			get
			{
				return this._differential;
			}
			
			set
			{
				this._differential = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("engineDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string EngineDetails
		{
			get
			{
				return this._engineDetails;
			}
			
			set
			{
				this._engineDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("engineHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int EngineHours
		{
			get
			{
				return this._engineHours;
			}
			
			set
			{
				this._engineHours = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("horsepower", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal Horsepower
		{
			get
			{
				return this._horsepower;
			}
			
			set
			{
				this._horsepower = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string InteriorDetails
		{
			get
			{
				return this._interiorDetails;
			}
			
			set
			{
				this._interiorDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Identification IdentificationDetails
		{
			get
			{
				return this._identificationDetails;
			}
			
			set
			{
				this._identificationDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal OrcAmount
		{
			get
			{
				return this._orcAmount;
			}
			
			set
			{
				this._orcAmount = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public bool OrcIncluded
		{
			get
			{
				return this._orcIncluded;
			}
			
			set
			{
				this._orcIncluded = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int TransmissionId
		{
			get
			{
				return this._transmissionId;
			}
			
			set
			{
				this._transmissionId = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("tyreSize", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string TyreSize
		{
			get
			{
				return this._tyreSize;
			}
			
			set
			{
				this._tyreSize = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("vehicleMeasurements", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Measurements VehicleMeasurements
		{
			get
			{
				return this._vehicleMeasurements;
			}
			
			set
			{
				this._vehicleMeasurements = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("weightDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Weights WeightDetails
		{
			get
			{
				return this._weightDetails;
			}
			
			set
			{
				this._weightDetails = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("wheelbase", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Measurement Wheelbase
		{
			get
			{
				return this._wheelbase;
			}
			
			set
			{
				this._wheelbase = value;
			}
		}
	}
}
