/*
 * Describes one vehicle check record as a JSON data object: who created and last updated it, the
 * vehicle's identity and description, archive state, a history list of earlier checks, and the
 * service date and type. Newtonsoft.Json fills it through the parameterless constructor and the
 * setters, binding each property to the key in its JsonProperty attribute. Code that builds one by
 * hand can use the second constructor and name only the values it needs. Every property is
 * nullable, so a key absent from the JSON leaves null and readers must check before use.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public partial class DTOVehicleCheckResult
    {
        public DTOVehicleCheckResult()
        {
        }

        /// <summary>
        /// Every parameter defaults to null, so new DTOVehicleCheckResult(plate: "ABC123") sets
        /// Plate alone and leaves the other 21 properties null. The body only assigns, with no
        /// checks, so the caller's history list object is the one stored and later changes to it
        /// show through here.
        /// </summary>
        public DTOVehicleCheckResult(string createdByName = default(string), string createdByEmail = default(string), DateTime? createdDate = default(DateTime?), string updatedByName = default(string), string updatedByEmail = default(string), DateTime? updatedDate = default(DateTime?), string vin = default(string), string plate = default(string), string variant = default(string), string model = default(string), string make = default(string), int? vehicleYear = default(int?), bool? isArchived = default(bool?), Guid? archiveReference = default(Guid?), IList<DTOVehicleCheckBase> vehicleCheckHistory = default(IList<DTOVehicleCheckBase>), string primaryColor = default(string), string recentDisplayCaption = default(string), string reference = default(string), string plateVin = default(string), DateTime? serviceDate = default(DateTime?), string serviceType = default(string), string serviceTypeDisplayName = default(string))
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

        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        [JsonProperty(PropertyName = "createdByEmail")]
        public string CreatedByEmail { get; set; }

        /// <summary>
        /// A missing createdDate is null rather than DateTime.MinValue, so a test for no date must
        /// compare with null.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }

        [JsonProperty(PropertyName = "updatedByEmail")]
        public string UpdatedByEmail { get; set; }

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

        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

        /// <summary>
        /// IsArchived and ArchiveReference are set separately, so a record may carry one without
        /// the other.
        /// </summary>
        [JsonProperty(PropertyName = "isArchived")]
        public bool? IsArchived { get; set; }

        [JsonProperty(PropertyName = "archiveReference")]
        public Guid? ArchiveReference { get; set; }

        /// <summary>
        /// Items are DTOVehicleCheckBase, not this class, so history entries hold only the fields
        /// that type defines; the list is null, not empty, when the key is absent.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCheckHistory")]
        public IList<DTOVehicleCheckBase> VehicleCheckHistory { get; set; }

        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        [JsonProperty(PropertyName = "recentDisplayCaption")]
        public string RecentDisplayCaption { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// PlateVin has its own JSON key and is filled apart from Plate and Vin, so nothing here
        /// builds it from them or keeps it in step when they change.
        /// </summary>
        [JsonProperty(PropertyName = "plateVin")]
        public string PlateVin { get; set; }

        [JsonProperty(PropertyName = "serviceDate")]
        public DateTime? ServiceDate { get; set; }

        [JsonProperty(PropertyName = "serviceType")]
        public string ServiceType { get; set; }

        [JsonProperty(PropertyName = "serviceTypeDisplayName")]
        public string ServiceTypeDisplayName { get; set; }
    }
}
