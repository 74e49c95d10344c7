/*
 * Holds a full vehicle check report as one JSON data object: the transaction it came from, the
 * vehicle's make, model and body, identifiers, engine and drive details, odometer, origin,
 * licensing, WofCof and Ruc fields, stolen status, free-form messages and a nested ratings report.
 * Newtonsoft.Json builds it through the parameterless constructor and setters, matching each
 * property to the camelCase key in its JsonProperty attribute. The nested
 * DTOVehicleCheckTransaction, DTOVehicleCheckSummaryOwner, DTOVehicleCheckSummaryMessage and
 * DTOVehicleCheckSummaryTelvaRexVehicleReport objects are filled the same way. All values are
 * nullable, so absent keys leave null at any depth.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOVehicleCheckSummary
    {
        public DTOVehicleCheckSummary()
        {
        }

        /// <summary>
        /// Takes 42 optional parameters that all default to null and are assigned without checks,
        /// so new DTOVehicleCheckSummary(plate: "ABC123") sets Plate alone. Because callers may
        /// pass them by position as well as by name, adding a parameter anywhere but the end shifts
        /// every later positional argument in existing calls.
        /// </summary>
        public DTOVehicleCheckSummary(DTOVehicleCheckTransaction summary = default(DTOVehicleCheckTransaction), string reference = default(string), string plate = default(string), DateTime? reportDate = default(DateTime?), string make = default(string), string model = default(string), string year = default(string), string variant = default(string), string bodyStyle = default(string), string vehicleType = default(string), string primaryColor = default(string), string secondaryColor = default(string), DTOVehicleCheckSummaryOwner currentOwner = default(DTOVehicleCheckSummaryOwner), string vin = default(string), string chassis = default(string), string engineNo = default(string), string engineCC = default(string), string fuelType = default(string), string driveSystem = default(string), string transmission = default(string), string countryOfOrigin = default(string), string numberOfSeats = default(string), string odometerStatus = default(string), bool? odometerError = default(bool?), int? lastOdometerReading = default(int?), string latestOdometerUnit = default(string), DateTime? lastOdometerReadingDate = default(DateTime?), string latestOdometerSource = default(string), string origin = default(string), bool? importedAsDamaged = default(bool?), string licensingCaption = default(string), string licensingError = default(string), DateTime? firstNZRegDate = default(DateTime?), DateTime? wofCofExpiry = default(DateTime?), string wofCofError = default(string), string wofCofType = default(string), string wofCofValid = default(string), string rucCaption = default(string), string rucLicenceType = default(string), string stolenStatus = default(string), IList<DTOVehicleCheckSummaryMessage> messages = default(IList<DTOVehicleCheckSummaryMessage>), DTOVehicleCheckSummaryTelvaRexVehicleReport telvaRexReport = default(DTOVehicleCheckSummaryTelvaRexVehicleReport))
        {
            Summary = summary;
            Reference = reference;
            Plate = plate;
            ReportDate = reportDate;
            Make = make;
            Model = model;
            Year = year;
            Variant = variant;
            BodyStyle = bodyStyle;
            VehicleType = vehicleType;
            PrimaryColor = primaryColor;
            SecondaryColor = secondaryColor;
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
            OdometerError = odometerError;
            LastOdometerReading = lastOdometerReading;
            LatestOdometerUnit = latestOdometerUnit;
            LastOdometerReadingDate = lastOdometerReadingDate;
            LatestOdometerSource = latestOdometerSource;
            Origin = origin;
            ImportedAsDamaged = importedAsDamaged;
            LicensingCaption = licensingCaption;
            LicensingError = licensingError;
            FirstNZRegDate = firstNZRegDate;
            WofCofExpiry = wofCofExpiry;
            WofCofError = wofCofError;
            WofCofType = wofCofType;
            WofCofValid = wofCofValid;
            RucCaption = rucCaption;
            RucLicenceType = rucLicenceType;
            StolenStatus = stolenStatus;
            Messages = messages;
            TelvaRexReport = telvaRexReport;
        }

        /// <summary>
        /// Summary nests a whole DTOVehicleCheckTransaction with its own Plate, Vin, Make, Model,
        /// Variant, PrimaryColor and Reference beside the top-level ones here. The two sets come
        /// from different JSON keys, and nothing here keeps them equal.
        /// </summary>
        [JsonProperty(PropertyName = "summary")]
        public DTOVehicleCheckTransaction Summary { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        /// <summary>
        /// ReportDate is separate from Summary.CreatedDate and Summary.ServiceDate, and nothing
        /// here derives one from another.
        /// </summary>
        [JsonProperty(PropertyName = "reportDate")]
        public DateTime? ReportDate { get; set; }

        [JsonProperty(PropertyName = "make")]
        public string Make { get; set; }

        [JsonProperty(PropertyName = "model")]
        public string Model { get; set; }

        /// <summary>
        /// Year is a string here but an int in DTOVehicleCheckSummaryTelvaRexVehicleReport and
        /// DTOVehicleCheckResult, so comparing them needs a parse that may fail on text that is not
        /// a number.
        /// </summary>
        [JsonProperty(PropertyName = "year")]
        public string Year { get; set; }

        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        [JsonProperty(PropertyName = "bodyStyle")]
        public string BodyStyle { get; set; }

        [JsonProperty(PropertyName = "vehicleType")]
        public string VehicleType { get; set; }

        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        [JsonProperty(PropertyName = "secondaryColor")]
        public string SecondaryColor { get; set; }

        /// <summary>
        /// CurrentOwner is a nested object that is null when its key is absent, so reading
        /// CurrentOwner.CurrentOwnerName needs a null check or the ?. operator.
        /// </summary>
        [JsonProperty(PropertyName = "currentOwner")]
        public DTOVehicleCheckSummaryOwner CurrentOwner { get; set; }

        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        [JsonProperty(PropertyName = "chassis")]
        public string Chassis { get; set; }

        [JsonProperty(PropertyName = "engineNo")]
        public string EngineNo { get; set; }

        /// <summary>
        /// EngineCC and NumberOfSeats are strings, so sums or comparisons need a parse first. In
        /// ordinal order "1998" sorts before "998" though it is the larger number.
        /// </summary>
        [JsonProperty(PropertyName = "engineCC")]
        public string EngineCC { get; set; }

        [JsonProperty(PropertyName = "fuelType")]
        public string FuelType { get; set; }

        [JsonProperty(PropertyName = "driveSystem")]
        public string DriveSystem { get; set; }

        [JsonProperty(PropertyName = "transmission")]
        public string Transmission { get; set; }

        [JsonProperty(PropertyName = "countryOfOrigin")]
        public string CountryOfOrigin { get; set; }

        [JsonProperty(PropertyName = "numberOfSeats")]
        public string NumberOfSeats { get; set; }

        [JsonProperty(PropertyName = "odometerStatus")]
        public string OdometerStatus { get; set; }

        /// <summary>
        /// OdometerError is bool?, so null, false and true are three distinct states, and treating
        /// null as false hides a missing value.
        /// </summary>
        [JsonProperty(PropertyName = "odometerError")]
        public bool? OdometerError { get; set; }

        /// <summary>
        /// The reading is a bare int, with its unit in LatestOdometerUnit and its source in
        /// LatestOdometerSource. A reading of 100000 means different distances under different
        /// units, so convert with the unit before comparing two reports. The keys mix last and
        /// latest, and a property rename must keep the PropertyName strings unchanged to stay bound
        /// to the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "lastOdometerReading")]
        public int? LastOdometerReading { get; set; }

        [JsonProperty(PropertyName = "latestOdometerUnit")]
        public string LatestOdometerUnit { get; set; }

        [JsonProperty(PropertyName = "lastOdometerReadingDate")]
        public DateTime? LastOdometerReadingDate { get; set; }

        [JsonProperty(PropertyName = "latestOdometerSource")]
        public string LatestOdometerSource { get; set; }

        [JsonProperty(PropertyName = "origin")]
        public string Origin { get; set; }

        /// <summary>
        /// ImportedAsDamaged is also bool?, so an absent key reads as null rather than false.
        /// </summary>
        [JsonProperty(PropertyName = "importedAsDamaged")]
        public bool? ImportedAsDamaged { get; set; }

        [JsonProperty(PropertyName = "licensingCaption")]
        public string LicensingCaption { get; set; }

        [JsonProperty(PropertyName = "licensingError")]
        public string LicensingError { get; set; }

        [JsonProperty(PropertyName = "firstNZRegDate")]
        public DateTime? FirstNZRegDate { get; set; }

        /// <summary>
        /// WofCofExpiry is a date while WofCofValid is a string. The validity text is not computed
        /// from the expiry here, so the two can disagree.
        /// </summary>
        [JsonProperty(PropertyName = "wofCofExpiry")]
        public DateTime? WofCofExpiry { get; set; }

        [JsonProperty(PropertyName = "wofCofError")]
        public string WofCofError { get; set; }

        [JsonProperty(PropertyName = "wofCofType")]
        public string WofCofType { get; set; }

        [JsonProperty(PropertyName = "wofCofValid")]
        public string WofCofValid { get; set; }

        [JsonProperty(PropertyName = "rucCaption")]
        public string RucCaption { get; set; }

        [JsonProperty(PropertyName = "rucLicenceType")]
        public string RucLicenceType { get; set; }

        /// <summary>
        /// StolenStatus is free text rather than a bool, so a test on it has to match the exact
        /// strings found in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "stolenStatus")]
        public string StolenStatus { get; set; }

        /// <summary>
        /// Messages is null, not empty, when the key is missing, so a foreach over it needs a null
        /// check first.
        /// </summary>
        [JsonProperty(PropertyName = "messages")]
        public IList<DTOVehicleCheckSummaryMessage> Messages { get; set; }

        /// <summary>
        /// Null when the JSON holds no telvaRexReport, so check before reading its ratings.
        /// </summary>
        [JsonProperty(PropertyName = "telvaRexReport")]
        public DTOVehicleCheckSummaryTelvaRexVehicleReport TelvaRexReport { get; set; }
    }
}
