using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Either a VehicleCheckTransaction or an ArchivedVehicleCheckTransation
    /// depending on IsArchived
    /// </summary>
    public partial class DTOVehicleCheckTransaction
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTransaction class.
        /// </summary>
        public DTOVehicleCheckTransaction() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleCheckTransaction class.
        /// </summary>
        public DTOVehicleCheckTransaction(IList<DTOVehicleCheckBase> vehicleHistory = default(IList<DTOVehicleCheckBase>), int? createdBy = default(int?), DTOUser createdByUser = default(DTOUser), int? updatedBy = default(int?), DTOUser updatedByUser = default(DTOUser), DateTime? createdDate = default(DateTime?), DateTime? updatedDate = default(DateTime?), int? vehicleYear = default(int?), string make = default(string), string model = default(string), string variant = default(string), string plate = default(string), string vin = default(string), string primaryColor = default(string), string recentDisplayCaption = default(string), bool? ownerInfoOptedOut = default(bool?), bool? ownerInfoUnauthorised = default(bool?), string latestCheckReference = default(string), string reference = default(string), string plateVin = default(string), DateTime? serviceDate = default(DateTime?), int? serviceType = default(int?), Guid? archiveReference = default(Guid?), bool? isArchived = default(bool?), string serviceTypeDisplayName = default(string))
        {
            // VehicleHistory holds the passed list reference directly, and a null argument leaves
            // it null rather than empty.
            VehicleHistory = vehicleHistory;
            // CreatedBy and UpdatedBy are ids while CreatedByUser and UpdatedByUser are the full
            // objects; they are set independently, so nothing keeps them consistent.
            CreatedBy = createdBy;
            CreatedByUser = createdByUser;
            UpdatedBy = updatedBy;
            UpdatedByUser = updatedByUser;
            // CreatedDate and UpdatedDate are nullable and unordered here; no check ensures the
            // update comes after creation.
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            // VehicleYear is an int? here, whereas the summary's Year is a string, so moving
            // values between the two types needs a conversion.
            VehicleYear = vehicleYear;
            Make = make;
            Model = model;
            Variant = variant;
            Plate = plate;
            Vin = vin;
            PrimaryColor = primaryColor;
            RecentDisplayCaption = recentDisplayCaption;
            // OwnerInfoOptedOut and OwnerInfoUnauthorised are separate flags; either may be null
            // when the server leaves it out.
            OwnerInfoOptedOut = ownerInfoOptedOut;
            OwnerInfoUnauthorised = ownerInfoUnauthorised;
            LatestCheckReference = latestCheckReference;
            Reference = reference;
            PlateVin = plateVin;
            ServiceDate = serviceDate;
            ServiceType = serviceType;
            // ArchiveReference is a Guid? and stays null when no archive id was sent; the class
            // summary ties archived status to IsArchived rather than to this field.
            ArchiveReference = archiveReference;
            // IsArchived null gives no answer about which transaction form applies, so callers
            // branching on it must decide how to treat null.
            IsArchived = isArchived;
            // ServiceTypeDisplayName has a private setter, so after construction only this class
            // or Newtonsoft.Json can set it, and callers cannot change it.
            ServiceTypeDisplayName = serviceTypeDisplayName;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleHistory")]
        public IList<DTOVehicleCheckBase> VehicleHistory { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "createdBy")]
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "createdByUser")]
        public DTOUser CreatedByUser { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "updatedBy")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "updatedByUser")]
        public DTOUser UpdatedByUser { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleYear")]
        public int? VehicleYear { get; set; }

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
        [JsonProperty(PropertyName = "variant")]
        public string Variant { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "plate")]
        public string Plate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vin")]
        public string Vin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "primaryColor")]
        public string PrimaryColor { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "recentDisplayCaption")]
        public string RecentDisplayCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "ownerInfoOptedOut")]
        public bool? OwnerInfoOptedOut { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "ownerInfoUnauthorised")]
        public bool? OwnerInfoUnauthorised { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "latestCheckReference")]
        public string LatestCheckReference { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "plateVin")]
        public string PlateVin { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "serviceDate")]
        public DateTime? ServiceDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "serviceType")]
        public int? ServiceType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "archiveReference")]
        public Guid? ArchiveReference { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "isArchived")]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "serviceTypeDisplayName")]
        public string ServiceTypeDisplayName { get; private set; }

    }
}
