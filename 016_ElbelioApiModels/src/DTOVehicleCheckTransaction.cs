/*
 * Describes one vehicle check transaction as a JSON data object, with the same 22 properties and
 * JSON key names as DTOVehicleCheckResult, so one JSON object can be read into either type. It
 * appears nested as DTOVehicleCheckSummary.Summary and listed in
 * DTOVehicleCheckTransactions.EntityData. Newtonsoft.Json fills it through the parameterless
 * constructor and the setters, while the second constructor lets code name only the values it
 * sets. Every property is nullable, so absent keys leave null.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOVehicleCheckTransaction
    {
        public DTOVehicleCheckTransaction()
        {
        }

        /// <summary>
        /// Every parameter defaults to null and is assigned without checks, so new
        /// DTOVehicleCheckTransaction(vin: "X") leaves the other 21 properties null, and the
        /// history list passed in is stored as the same object, not copied.
        /// </summary>
        public DTOVehicleCheckTransaction(string createdByName = default(string), string createdByEmail = default(string), DateTime? createdDate = default(DateTime?), string updatedByName = default(string), string updatedByEmail = default(string), DateTime? updatedDate = default(DateTime?), string vin = default(string), string plate = default(string), string variant = default(string), string model = default(string), string make = default(string), int? vehicleYear = default(int?), bool? isArchived = default(bool?), Guid? archiveReference = default(Guid?), IList<DTOVehicleCheckBase> vehicleCheckHistory = default(IList<DTOVehicleCheckBase>), string primaryColor = default(string), string recentDisplayCaption = default(string), string reference = default(string), string plateVin = default(string), DateTime? serviceDate = default(DateTime?), string serviceType = default(string), string serviceTypeDisplayName = default(string))
        {
            CreatedByName = createdByName;
            CreatedByEmail = createdByEmail;
            CreatedDate = createdDate;
            UpdatedByName = updatedByName;
            UpdatedByEmail = updatedByEmail;
            UpdatedDate = updatedDate;
            Vin = vin;
            Plate = plate;
            Variant = variant;
            Model = model;
            Make = make;
            VehicleYear = vehicleYear;
            IsArchived = isArchived;
            ArchiveReference = archiveReference;
            VehicleCheckHistory = vehicleCheckHistory;
            PrimaryColor = primaryColor;
            RecentDisplayCaption = recentDisplayCaption;
            Reference = reference;
            PlateVin = plateVin;
            ServiceDate = serviceDate;
            ServiceType = serviceType;
            ServiceTypeDisplayName = serviceTypeDisplayName;
        }

        /// <summary>
        /// The created and updated fields are separate name, email and date triples, each filled
        /// from its own key, so any one of them may be null while the others are set.
        /// </summary>
        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        [JsonProperty(PropertyName = "createdByEmail")]
        public string CreatedByEmail { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }

        [JsonProperty(PropertyName = "updatedByEmail")]
        public string UpdatedByEmail { get; set; }

        /// <summary>
        /// UpdatedDate is null when its key is absent, and nothing here orders it after
        /// CreatedDate.
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }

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
        /// VehicleYear is int? while DTOVehicleCheckSummary.Year is a string, so comparing
        /// Summary.VehicleYear with the outer Year needs a parse on one side.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        [JsonProperty(PropertyName = "isArchived")]
        public bool? IsArchived { get; set; }

        [JsonProperty(PropertyName = "archiveReference")]
        public Guid? ArchiveReference { get; set; }

        /// <summary>
        /// The history list is null, not empty, when its key is absent, and its items are
        /// DTOVehicleCheckBase rather than this class.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCheckHistory")]
        public IList<DTOVehicleCheckBase> VehicleCheckHistory { get; set; }

        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        [JsonProperty(PropertyName = "recentDisplayCaption")]
        public string RecentDisplayCaption { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "plateVin")]
        public string PlateVin { get; set; }

        [JsonProperty(PropertyName = "serviceDate")]
        public DateTime? ServiceDate { get; set; }

        /// <summary>
        /// ServiceType and ServiceTypeDisplayName come from separate keys, so the display text is
        /// not looked up from ServiceType here and the two can disagree.
        /// </summary>
        [JsonProperty(PropertyName = "serviceType")]
        public string ServiceType { get; set; }

        [JsonProperty(PropertyName = "serviceTypeDisplayName")]
        public string ServiceTypeDisplayName { get; set; }
    }
}
