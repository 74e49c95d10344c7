using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    public partial class DTOVehicleCheckSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckSummary class.
        /// </summary>
        public DTOVehicleCheckSummary() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckSummary class.
        /// </summary>
        public DTOVehicleCheckSummary(DTOVehicleCheckTransaction summary = default(DTOVehicleCheckTransaction), string reference = default(string), string plate = default(string), DateTime? reportDate = default(DateTime?), string make = default(string), string model = default(string), string year = default(string), string variant = default(string), string bodyStyle = default(string), string vehicleType = default(string), string primaryColor = default(string), string secondaryColor = default(string), DTOVehicleCheckOwner currentOwner = default(DTOVehicleCheckOwner), string vin = default(string), string chassis = default(string), string engineNo = default(string), string engineCC = default(string), string fuelType = default(string), string driveSystem = default(string), string transmission = default(string), string countryOfOrigin = default(string), string numberOfSeats = default(string), string odometerStatus = default(string), bool? odometerError = default(bool?), int? lastOdometerReading = default(int?), string latestOdometerUnit = default(string), DateTime? lastOdometerReadingDate = default(DateTime?), string latestOdometerSource = default(string), string origin = default(string), bool? importedAsDamaged = default(bool?), string licensingCaption = default(string), string licensingError = default(string), DateTime? firstNZRegDate = default(DateTime?), DateTime? wofCofExpiry = default(DateTime?), string wofCofError = default(string), string wofCofType = default(string), string wofCofValid = default(string), string rucCaption = default(string), string rucLicenceType = default(string), string stolenStatus = default(string), IList<DTOVehicleCheckMessage> messages = default(IList<DTOVehicleCheckMessage>), DTOVehicleCheckMotReport motReport = default(DTOVehicleCheckMotReport), DTOVehicleCheckTelvaRexReport telvaRexReport = default(DTOVehicleCheckTelvaRexReport))
        {
            // The constructor copies each argument straight into its property with no validation,
            // so any parameter left at its default stays null and serializes as a missing or null
            // JSON field.
            Summary = summary;
            // Reference and Plate are plain strings taken as given; no trimming, case folding or
            // format check happens here, so callers comparing them must normalise themselves.
            Reference = reference;
            Plate = plate;
            // ReportDate is nullable, so null means the server sent no date rather than the
            // minimum DateTime; code formatting it must check HasValue first.
            ReportDate = reportDate;
            Make = make;
            Model = model;
            // Year, EngineCC and NumberOfSeats are strings, not numbers, so arithmetic or sorting
            // on them needs an explicit parse that can fail on non-numeric text.
            Year = year;
            Variant = variant;
            BodyStyle = bodyStyle;
            VehicleType = vehicleType;
            PrimaryColor = primaryColor;
            SecondaryColor = secondaryColor;
            // CurrentOwner may be null when no owner details came back, and nothing here
            // distinguishes that from an owner object with empty fields.
            CurrentOwner = currentOwner;
            Vin = vin;
            Chassis = chassis;
            EngineNo = engineNo;
            EngineCC = engineCC;
            FuelType = fuelType;
            DriveSystem = driveSystem;
            Transmission = transmission;
            CountryOfOrigin = countryOfOrigin;
            NumberOfSeats = numberOfSeats;
            OdometerStatus = odometerStatus;
            // OdometerError is a tri-state bool?: true, false, or null when the field was absent,
            // so a plain if test needs GetValueOrDefault or an explicit comparison.
            OdometerError = odometerError;
            // LastOdometerReading is an int? and carries no unit of its own; it is only meaningful
            // together with LatestOdometerUnit, for example 120000 with a kilometre unit versus a
            // mile unit.
            LastOdometerReading = lastOdometerReading;
            LatestOdometerUnit = latestOdometerUnit;
            // LastOdometerReadingDate is stored as received; any time zone conversion is left to
            // Newtonsoft.Json's date handling settings.
            LastOdometerReadingDate = lastOdometerReadingDate;
            LatestOdometerSource = latestOdometerSource;
            Origin = origin;
            // ImportedAsDamaged null means unknown, which must not be treated the same as false
            // when presenting the vehicle's history.
            ImportedAsDamaged = importedAsDamaged;
            LicensingCaption = licensingCaption;
            LicensingError = licensingError;
            FirstNZRegDate = firstNZRegDate;
            // WofCofExpiry and WofCofValid travel separately, so the expiry date and the validity
            // text are not checked against each other here.
            WofCofExpiry = wofCofExpiry;
            WofCofError = wofCofError;
            WofCofType = wofCofType;
            // WofCofValid is a string rather than a bool, so callers must compare its text instead
            // of testing it as a flag.
            WofCofValid = wofCofValid;
            RucCaption = rucCaption;
            RucLicenceType = rucLicenceType;
            StolenStatus = stolenStatus;
            // Messages is the list reference passed in, not a copy, so later changes to the
            // caller's list show up in this object.
            Messages = messages;
            MotReport = motReport;
            // MotReport and TelvaRexReport are optional nested reports and are null when not
            // supplied.
            TelvaRexReport = telvaRexReport;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "summary")]
        public DTOVehicleCheckTransaction Summary { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reportDate")]
        public DateTime? ReportDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "year")]
        public string Year { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "bodyStyle")]
        public string BodyStyle { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleType")]
        public string VehicleType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "secondaryColor")]
        public string SecondaryColor { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "currentOwner")]
        public DTOVehicleCheckOwner CurrentOwner { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "chassis")]
        public string Chassis { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "engineNo")]
        public string EngineNo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "engineCC")]
        public string EngineCC { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "driveSystem")]
        public string DriveSystem { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "countryOfOrigin")]
        public string CountryOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "numberOfSeats")]
        public string NumberOfSeats { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "odometerStatus")]
        public string OdometerStatus { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "odometerError")]
        public bool? OdometerError { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastOdometerReading")]
        public int? LastOdometerReading { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "latestOdometerUnit")]
        public string LatestOdometerUnit { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastOdometerReadingDate")]
        public DateTime? LastOdometerReadingDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "latestOdometerSource")]
        public string LatestOdometerSource { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "importedAsDamaged")]
        public bool? ImportedAsDamaged { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "licensingCaption")]
        public string LicensingCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "licensingError")]
        public string LicensingError { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "firstNZRegDate")]
        public DateTime? FirstNZRegDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "wofCofExpiry")]
        public DateTime? WofCofExpiry { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "wofCofError")]
        public string WofCofError { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "wofCofType")]
        public string WofCofType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "wofCofValid")]
        public string WofCofValid { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "rucCaption")]
        public string RucCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "rucLicenceType")]
        public string RucLicenceType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "stolenStatus")]
        public string StolenStatus { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "messages")]
        public IList<DTOVehicleCheckMessage> Messages { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "motReport")]
        public DTOVehicleCheckMotReport MotReport { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "telvaRexReport")]
        public DTOVehicleCheckTelvaRexReport TelvaRexReport { get; set; }

    }
}
