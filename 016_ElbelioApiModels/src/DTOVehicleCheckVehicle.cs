/*
 * Holds one vehicle-check record as plain properties that Newtonsoft.Json reads from and writes to
 * JSON under fixed camel-case keys. Values pass straight from the constructor or the deserializer
 * into auto-properties and back out on serialization, with no logic in between. Every value-type
 * property is nullable, so a key missing from the JSON leaves its property null rather than false
 * or 0.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// The empty constructor lets the deserializer create the object before setting properties,
    /// while the other constructor sets everything at once.
    /// </summary>
    public class DTOVehicleCheckVehicle
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleCheckVehicle"
        /// /> class.
        /// </summary>
        public DTOVehicleCheckVehicle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleCheckVehicle"
        /// /> class.
        /// </summary>
        public DTOVehicleCheckVehicle(bool? hasError = default(bool?), string
            source = default(string), string transmission = default(string),
            string errorMessage = default(string), string engineSize =
            default(string), string fuelType = default(string), string color2 =
            default(string), string color1 = default(string), string
            latestCheckReference = default(string), bool?
            ownerInfoUnauthorised = default(bool?), bool? ownerInfoOptedOut =
            default(bool?), string recentDisplayCaption = default(string),
            string primaryColor = default(string), string vin =
            default(string), string plate = default(string), string variant =
            default(string), string model = default(string), string make =
            default(string), int? vehicleYear = default(int?), bool?
            isStolen = default(bool?), string errorCode = default(string),
            IList<DTOVehicleCheckTransaction> transactions = default(IList<DTOVehicleCheckTransaction>))
        {
            // Each argument is stored as given, with no validation or conversion. Most parameters
            // are strings in one long run, so a positional call that swaps two of them still
            // compiles; named arguments keep each value on its intended property.
            HasError = hasError;
            Source = source;
            Transmission = transmission;
            ErrorMessage = errorMessage;
            EngineSize = engineSize;
            FuelType = fuelType;
            Color2 = color2;
            Color1 = color1;
            LatestCheckReference = latestCheckReference;
            OwnerInfoUnauthorised = ownerInfoUnauthorised;
            OwnerInfoOptedOut = ownerInfoOptedOut;
            RecentDisplayCaption = recentDisplayCaption;
            PrimaryColor = primaryColor;
            Vin = vin;
            Plate = plate;
            Variant = variant;
            Model = model;
            Make = make;
            VehicleYear = vehicleYear;
            IsStolen = isStolen;
            ErrorCode = errorCode;
            // The list reference itself is stored, so later changes the caller makes to that list
            // show through Transactions.
            Transactions = transactions;
        }

        /// <summary>
        /// The JsonProperty name, not the C# name, fixes the JSON key, so renaming HasError leaves
        /// the key "hasError" unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "hasError")]
        public bool? HasError { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "engineSize")]
        public string EngineSize { get; set; }

        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        [JsonProperty(PropertyName = "color2")]
        public string Color2 { get; set; }

        [JsonProperty(PropertyName = "color1")]
        public string Color1 { get; set; }

        [JsonProperty(PropertyName = "latestCheckReference")]
        public string LatestCheckReference { get; set; }

        /// <summary>
        /// Nullable flags like this carry three states: true, false, and null when the key is
        /// absent. A plain bool would merge the last two.
        /// </summary>
        [JsonProperty(PropertyName = "ownerInfoUnauthorised")]
        public bool? OwnerInfoUnauthorised { get; set; }

        [JsonProperty(PropertyName = "ownerInfoOptedOut")]
        public bool? OwnerInfoOptedOut { get; set; }

        [JsonProperty(PropertyName = "recentDisplayCaption")]
        public string RecentDisplayCaption { get; set; }

        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        /// <summary>
        /// Null here means no year was supplied; 0 would only appear if the JSON itself held 0.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        [JsonProperty(PropertyName = "isStolen")]
        public bool? IsStolen { get; set; }

        [JsonProperty(PropertyName = "errorCode")]
        public string ErrorCode { get; set; }

        /// <summary>
        /// Stays null when the key is absent, since the property has no initializer, so readers
        /// must check for null before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "transactions")]
        public IList<DTOVehicleCheckTransaction> Transactions { get; set; }
    }
}
