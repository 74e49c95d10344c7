/*
 * Describes a wanted vehicle through text fields such as make, model and colour, From and To pairs
 * for year, engine size, Odo and price, and a seat count. Json.NET reads and writes it under the
 * camelCase key in each JsonProperty attribute. Json.NET uses the parameterless constructor and
 * then assigns properties from the payload, while the other constructor sets any of its
 * twenty-nine values by name and leaves the rest at their defaults. Each price end carries its own
 * rate, amount and two forms of tax status, a string and a DTOTaxStatus object, and nothing here
 * derives or reconciles them.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOOpportunityActivityVehicleWanted
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityVehicleWanted class.
        /// </summary>
        public DTOOpportunityActivityVehicleWanted()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityVehicleWanted class.
        /// </summary>

        public DTOOpportunityActivityVehicleWanted(string comment = default(string), string vehicleWantedMake = default(string), string vehicleWantedModel = default(string), string vehicleWantedVariant = default(string), string vehicleWantedBodyStyle = default(string), string vehicleWantedColour = default(string), string vehicleWantedTransmission = default(string), string vehicleWantedFuelType = default(string), System.Nullable<int> vehicleWantedYearFrom = default(System.Nullable<int>), System.Nullable<int> vehicleWantedYearTo = default(System.Nullable<int>), System.Nullable<int> vehicleWantedEngineSizeFrom = default(System.Nullable<int>), System.Nullable<int> vehicleWantedEngineSizeTo = default(System.Nullable<int>), System.Nullable<int> vehicleWantedOdoFrom = default(System.Nullable<int>), System.Nullable<int> vehicleWantedOdoTo = default(System.Nullable<int>), System.Nullable<int> vehicleWantedSeatCount = default(System.Nullable<int>), System.Nullable<double> vehicleWantedPriceFrom = default(System.Nullable<double>), System.Nullable<double> vehicleWantedPriceTo = default(System.Nullable<double>), System.Nullable<double> vehicleWantedPriceFromTaxRate = default(System.Nullable<double>), string vehicleWantedPriceFromTaxStatusEnum = default(string), System.Nullable<double> vehicleWantedPriceFromTaxAmount = default(System.Nullable<double>), System.Nullable<double> vehicleWantedPriceToTaxRate = default(System.Nullable<double>), string vehicleWantedPriceToTaxStatusEnum = default(string), System.Nullable<double> vehicleWantedPriceToTaxAmount = default(System.Nullable<double>), DTOTaxStatus vehicleWantedPriceFromTaxStatus = default(DTOTaxStatus), DTOTaxStatus vehicleWantedPriceToTaxStatus = default(DTOTaxStatus), string reference = default(string), System.Nullable<System.DateTime> startDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> completedDate = default(System.Nullable<System.DateTime>), string status = default(string))
        {
            // Every parameter is stored unchanged, so a request with vehicleWantedYearFrom 2020
            // and vehicleWantedYearTo 2015 keeps that inverted range. Any check that From is at
            // most To has to happen in the code that uses the object.
            Comment = comment;
            VehicleWantedMake = vehicleWantedMake;
            VehicleWantedModel = vehicleWantedModel;
            VehicleWantedVariant = vehicleWantedVariant;
            VehicleWantedBodyStyle = vehicleWantedBodyStyle;
            VehicleWantedColour = vehicleWantedColour;
            VehicleWantedTransmission = vehicleWantedTransmission;
            VehicleWantedFuelType = vehicleWantedFuelType;
            VehicleWantedYearFrom = vehicleWantedYearFrom;
            VehicleWantedYearTo = vehicleWantedYearTo;
            VehicleWantedEngineSizeFrom = vehicleWantedEngineSizeFrom;
            VehicleWantedEngineSizeTo = vehicleWantedEngineSizeTo;
            VehicleWantedOdoFrom = vehicleWantedOdoFrom;
            VehicleWantedOdoTo = vehicleWantedOdoTo;
            VehicleWantedSeatCount = vehicleWantedSeatCount;
            VehicleWantedPriceFrom = vehicleWantedPriceFrom;
            VehicleWantedPriceTo = vehicleWantedPriceTo;
            VehicleWantedPriceFromTaxRate = vehicleWantedPriceFromTaxRate;
            VehicleWantedPriceFromTaxStatusEnum = vehicleWantedPriceFromTaxStatusEnum;
            VehicleWantedPriceFromTaxAmount = vehicleWantedPriceFromTaxAmount;
            VehicleWantedPriceToTaxRate = vehicleWantedPriceToTaxRate;
            VehicleWantedPriceToTaxStatusEnum = vehicleWantedPriceToTaxStatusEnum;
            VehicleWantedPriceToTaxAmount = vehicleWantedPriceToTaxAmount;
            VehicleWantedPriceFromTaxStatus = vehicleWantedPriceFromTaxStatus;
            VehicleWantedPriceToTaxStatus = vehicleWantedPriceToTaxStatus;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        /// <summary>
        /// The text criteria are plain strings, and this class has no list of allowed values.
        /// Whatever text is sent, including an empty string, is kept as the property value.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleWantedMake")]
        public string VehicleWantedMake { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedModel")]
        public string VehicleWantedModel { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedVariant")]
        public string VehicleWantedVariant { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedBodyStyle")]
        public string VehicleWantedBodyStyle { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedColour")]
        public string VehicleWantedColour { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedTransmission")]
        public string VehicleWantedTransmission { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedFuelType")]
        public string VehicleWantedFuelType { get; set; }

        /// <summary>
        /// Each range is a pair of nullable ints, so either end can be null, and code using the
        /// object has to decide what an unset bound means. For example, YearFrom 2018 with YearTo
        /// null gives only the lower end.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleWantedYearFrom")]
        public System.Nullable<int> VehicleWantedYearFrom { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedYearTo")]
        public System.Nullable<int> VehicleWantedYearTo { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedEngineSizeFrom")]
        public System.Nullable<int> VehicleWantedEngineSizeFrom { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedEngineSizeTo")]
        public System.Nullable<int> VehicleWantedEngineSizeTo { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedOdoFrom")]
        public System.Nullable<int> VehicleWantedOdoFrom { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedOdoTo")]
        public System.Nullable<int> VehicleWantedOdoTo { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedSeatCount")]
        public System.Nullable<int> VehicleWantedSeatCount { get; set; }

        /// <summary>
        /// Prices are nullable doubles rather than decimal, so any arithmetic on them is binary
        /// floating point. Adding 0.1 and 0.2 gives 0.30000000000000004, which matters if totals
        /// are compared exactly.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleWantedPriceFrom")]
        public System.Nullable<double> VehicleWantedPriceFrom { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceTo")]
        public System.Nullable<double> VehicleWantedPriceTo { get; set; }

        /// <summary>
        /// The From tax rate, tax status string and tax amount are stored side by side. Nothing
        /// here computes the amount from the price and rate, so a payload may carry values that
        /// disagree with each other.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleWantedPriceFromTaxRate")]
        public System.Nullable<double> VehicleWantedPriceFromTaxRate { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceFromTaxStatusEnum")]
        public string VehicleWantedPriceFromTaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceFromTaxAmount")]
        public System.Nullable<double> VehicleWantedPriceFromTaxAmount { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceToTaxRate")]
        public System.Nullable<double> VehicleWantedPriceToTaxRate { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceToTaxStatusEnum")]
        public string VehicleWantedPriceToTaxStatusEnum { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceToTaxAmount")]
        public System.Nullable<double> VehicleWantedPriceToTaxAmount { get; set; }

        /// <summary>
        /// Besides the string TaxStatusEnum fields, each price end also has a DTOTaxStatus object
        /// under its own key. Json.NET reads and writes the two separately, so setting one does not
        /// update the other.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleWantedPriceFromTaxStatus")]
        public DTOTaxStatus VehicleWantedPriceFromTaxStatus { get; set; }

        [JsonProperty(PropertyName = "vehicleWantedPriceToTaxStatus")]
        public DTOTaxStatus VehicleWantedPriceToTaxStatus { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// StartDate and CompletedDate, like Reference and Status below, repeat keys that the test
        /// drive activity type also declares. Each class keeps its own copy, and nothing links
        /// them.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public System.Nullable<System.DateTime> StartDate { get; set; }

        [JsonProperty(PropertyName = "completedDate")]
        public System.Nullable<System.DateTime> CompletedDate { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

    }
}
