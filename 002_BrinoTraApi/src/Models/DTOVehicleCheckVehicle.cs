/*
 * Carries one vehicle-check result in a shape Newtonsoft.Json can read and write. Each property is
 * stored under the camelCase name in its JsonProperty attribute, so renaming a C# property leaves
 * the wire format unchanged. Objects come from the parameterless constructor, which Json.NET uses
 * when deserialising, or from the all-optional constructor. Transaction entries are held as a list
 * of DTOVehicleCheckTransaction objects.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    public class DTOVehicleCheckVehicle
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckVehicle class.
        /// </summary>
        public DTOVehicleCheckVehicle() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckVehicle class.
        /// </summary>
        public DTOVehicleCheckVehicle(IList<DTOVehicleCheckTransaction> transactions = default(IList<DTOVehicleCheckTransaction>), int? vehicleYear = default(int?), string make = default(string), string model = default(string), string variant = default(string), string plate = default(string), string vin = default(string), string primaryColor = default(string), string recentDisplayCaption = default(string), bool? ownerInfoOptedOut = default(bool?), bool? ownerInfoUnauthorised = default(bool?), string latestCheckReference = default(string), string color1 = default(string), string color2 = default(string), string fuelType = default(string), string engineSize = default(string), string errorMessage = default(string), string transmission = default(string), string source = default(string), bool? hasError = default(bool?), bool? isStolen = default(bool?), string errorCode = default(string))
        {
            // Every one of the 22 parameters defaults to null. A caller that names only plate and
            // vin gets an object whose other 20 properties are null. Nothing is validated, and the
            // transactions list is stored by reference, so later changes to the caller's list show
            // up here.
            Transactions = transactions;
            VehicleYear = vehicleYear;
            Make = make;
            Model = model;
            Variant = variant;
            Plate = plate;
            Vin = vin;
            PrimaryColor = primaryColor;
            RecentDisplayCaption = recentDisplayCaption;
            OwnerInfoOptedOut = ownerInfoOptedOut;
            OwnerInfoUnauthorised = ownerInfoUnauthorised;
            LatestCheckReference = latestCheckReference;
            Color1 = color1;
            Color2 = color2;
            FuelType = fuelType;
            EngineSize = engineSize;
            ErrorMessage = errorMessage;
            Transmission = transmission;
            Source = source;
            HasError = hasError;
            IsStolen = isStolen;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Stays null when the JSON omits the key or the constructor is given none, so check it
        /// before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "transactions")]
        public IList<DTOVehicleCheckTransaction> Transactions { get; set; }

        /// <summary>
        /// Nullable, so an absent or null year stays null instead of becoming 0.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        [JsonProperty(PropertyName = "recentDisplayCaption")]
        public string RecentDisplayCaption { get; set; }

        /// <summary>
        /// These two flags and the ones at the end have three states: true, false and null for not
        /// reported. Reading null as false merges "not supplied" with "false".
        /// </summary>
        [JsonProperty(PropertyName = "ownerInfoOptedOut")]
        public bool? OwnerInfoOptedOut { get; set; }

        [JsonProperty(PropertyName = "ownerInfoUnauthorised")]
        public bool? OwnerInfoUnauthorised { get; set; }

        [JsonProperty(PropertyName = "latestCheckReference")]
        public string LatestCheckReference { get; set; }

        [JsonProperty(PropertyName = "color1")]
        public string Color1 { get; set; }

        [JsonProperty(PropertyName = "color2")]
        public string Color2 { get; set; }

        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        /// <summary>
        /// Held as a string, unlike the double EngineSize in DTOVehicleResult. Any numeric
        /// comparison needs an explicit parse.
        /// </summary>
        [JsonProperty(PropertyName = "engineSize")]
        public string EngineSize { get; set; }

        [JsonProperty(PropertyName = "errorMessage")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        [JsonProperty(PropertyName = "source")]
        public string Source { get; set; }

        /// <summary>
        /// HasError, ErrorMessage and ErrorCode are separate properties that nothing here keeps
        /// consistent. A payload may set any one of them without the others, so each needs its own
        /// check.
        /// </summary>
        [JsonProperty(PropertyName = "hasError")]
        public bool? HasError { get; set; }

        [JsonProperty(PropertyName = "isStolen")]
        public bool? IsStolen { get; set; }

        [JsonProperty(PropertyName = "errorCode")]
        public string ErrorCode { get; set; }
    }
}
