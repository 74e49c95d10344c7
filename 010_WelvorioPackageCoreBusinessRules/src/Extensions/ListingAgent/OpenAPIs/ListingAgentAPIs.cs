using Newtonsoft.Json;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
	#region Boat

	/// <summary>
	/// Data for a boat.
	/// </summary>
	[GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class BoatResponse
	{
		/// <summary>
		/// Auxiliary details, including sizes and text descriptions for the vehicle.
		/// </summary>
		[JsonProperty("auxiliaryDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public AuxiliaryDetails AuxiliaryDetails { get; set; }

		/// <summary>
		/// Id of the category this vehicle belongs to.
		/// </summary>
		[JsonProperty("categoryId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int CategoryId { get; set; }

		/// <summary>
		/// Primary color of the vehicle, eg. Red, Blue, etc.
		/// </summary>
		[JsonProperty("color", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Color { get; set; }

		/// <summary>
		/// URL of the vehicle image.
		/// </summary>
		[JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Uri Image { get; set; }

		/// <summary>
		/// Specifies whether a vehicle is listed and available to buyers.
		/// </summary>
		[JsonProperty("listingStatus", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ListingStatus ListingStatus { get; set; }

		/// <summary>
		/// Information about the vehicle make
		/// </summary>
		[JsonProperty("makeDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public VehicleMakeExtended MakeDetails { get; set; }

		[JsonProperty("modelDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string ModelDetails { get; set; }

		/// <summary>
		/// Odometer reading.
		/// </summary>
		[JsonProperty("odometer", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int Odometer { get; set; }

		/// <summary>
		/// Prices used on collateral such as print and web.
		/// </summary>
		[JsonProperty("priceDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Price PriceDetails { get; set; }

		/// <summary>
		/// Date the vehicle record was first added to the API.
		/// </summary>
		[JsonProperty("recordAdded", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public System.DateTimeOffset RecordAdded { get; set; }

		/// <summary>
		/// Date the vehicle record was last modified to the API.
		/// </summary>
		[JsonProperty("recordModified", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public System.DateTimeOffset RecordModified { get; set; }

		/// <summary>
		/// Specifies whether to display a vehicle on pribeLia website.
		/// </summary>
		[JsonProperty("showOnPribeLia", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public bool ShowOnPribeLia { get; set; }

		[JsonProperty("stockNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string StockNumber { get; set; }

		/// <summary>
		/// Model year.
		/// </summary>
		[JsonProperty("year", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int Year { get; set; }

		/// <summary>
		/// Specifies whether a vehicle is Available
		/// </summary>
		[JsonProperty("availabilityStatus", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]

		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public VehicleStatusEnum AvailabilityStatus { get; set; }

		/// <summary>
		/// Specifies status of background check for this vehicle
		/// </summary>
		[JsonProperty("backgroundCheck", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]

		[JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public BackgroundCheck BackgroundCheck { get; set; }

		/// <summary>
		/// General comments about the vehicle.
		/// </summary>
		[JsonProperty("comments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Comments { get; set; }

		/// <summary>
		/// Information about this vehicle's condition.
		/// </summary>
		[JsonProperty("condition", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Condition { get; set; }

		[JsonProperty("conditionId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int ConditionId { get; set; }

		/// <summary>
		/// Information about vehicle delivery methods.
		/// </summary>
		[JsonProperty("deliveryDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Delivery DeliveryDetails { get; set; }

		/// <summary>
		/// Information on the external website, if applicable.
		/// </summary>
		[JsonProperty("externalMedia", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public ExternalMedia ExternalMedia { get; set; }

		[JsonProperty("features", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<int> Features { get; set; }

		[JsonProperty("fuelId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public int? FuelId { get; set; }

		/// <summary>
		/// Count of images, including the main image.
		/// </summary>
		[JsonProperty("imageCount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int ImageCount { get; set; }

		/// <summary>
		/// Object of links that enable you to navigate to other areas of the API.
		/// </summary>
		[JsonProperty("links", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Links Links { get; set; }

		[JsonProperty("seats", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int Seats { get; set; }

		[JsonProperty("subtitle", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string Subtitle { get; set; }

		/// <summary>
		/// Specifies whether to use the vehicle's standard description boilerplate text.
		/// </summary>
		[JsonProperty("useStandardVehicleText", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public bool UseStandardVehicleText { get; set; }

		/// <summary>
		/// Width of the boat - the widest point may not necessarily be at the waterline.
		/// </summary>
		[JsonProperty("beam", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement Beam { get; set; }

		/// <summary>
		/// Specifies type of construction material of the boat.
		/// </summary>
		[JsonProperty("constructionTypeId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int ConstructionTypeId { get; set; }

		/// <summary>
		/// Weight of water displaced by a boat while floating in that fluid.
		/// </summary>
		[JsonProperty("displacement", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement Displacement { get; set; }

		/// <summary>
		/// Distance from the top of the waterline to the bottom of the hull.
		/// </summary>
		[JsonProperty("draft", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement Draft { get; set; }

		[JsonProperty("engineDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public string EngineDetails { get; set; }

		/// <summary>
		/// Number of hours the engine has been running.
		/// </summary>
		[JsonProperty("engineHours", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int EngineHours { get; set; }

		/// <summary>
		/// Quantity of fuel that the tank can hold.
		/// </summary>
		[JsonProperty("fuelCapacity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement FuelCapacity { get; set; }

		/// <summary>
		/// Number of bhp/kw.
		/// </summary>
		[JsonProperty("horsepower", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public decimal Horsepower { get; set; }

		/// <summary>
		/// Hull length.
		/// </summary>
		[JsonProperty("length", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement Length { get; set; }

		/// <summary>
		/// Inventory location ID for this boat.
		/// </summary>
		[JsonProperty("locationId", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public int? LocationId { get; set; }

		[JsonProperty("propulsionId", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
		public int PropulsionId { get; set; }

		/// <summary>
		/// Volume of water the boat can carry.
		/// </summary>
		[JsonProperty("waterCapacity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
		public Measurement WaterCapacity { get; set; }

		public BoatResponse()
		{
		}
	}
	#endregion

	#region Bus

	[GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BusRequest : VehicleRequest
    {
        [JsonProperty("axleConfig", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string AxleConfig { get; set; }

        [JsonProperty("cylinderCapacity", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 32767)]
        public int CylinderCapacity { get; set; }

        [JsonProperty("differential", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(40)]
        public string Differential { get; set; }

        [JsonProperty("engineDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(60)]
        public string EngineDetails { get; set; }

        [JsonProperty("horsepower", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0d, 1.7976931348623157e+308)]
        public decimal Horsepower { get; set; }

        [JsonProperty("identificationDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Identification IdentificationDetails { get; set; }

        [JsonProperty("interiorDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string InteriorDetails { get; set; }

        [JsonProperty("odometer", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0, 2147483647)]
        public int Odometer { get; set; }

        [JsonProperty("orcAmount", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        [Range(0d, 1.7976931348623157e+308)]
        public decimal OrcAmount { get; set; }

        [JsonProperty("orcIncluded", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool OrcIncluded { get; set; }

        [JsonProperty("transmissionId", Required = Required.Always)]
        [Range(1, 2147483647)]
        public int TransmissionId { get; set; }

        [JsonProperty("tyreSize", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [StringLength(50)]
        public string TyreSize { get; set; }

        [JsonProperty("vehicleMeasurements", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Measurements VehicleMeasurements { get; set; }

        [JsonProperty("weightDetails", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Weights WeightDetails { get; set; }

        [JsonProperty("wheelbase", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Measurement Wheelbase { get; set; }
    }
    #endregion
}
