/*
 * Holds the fields shared by vehicle checks: a reference, the plate or VIN string, the service
 * date and type, and archive state, each mapped to a camelCase JSON key. The value-type fields are
 * nullable, so a key missing from the payload reads as null.
 */
namespace BrinoTra.Api.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using System;

    public partial class DTOVehicleCheckBase
    {
        public DTOVehicleCheckBase() { }

        /// <summary>
        /// Callers outside the class can set ServiceTypeDisplayName only through this constructor,
        /// because its setter is private.
        /// </summary>
        public DTOVehicleCheckBase(string reference = default(string), string plateVin = default(string), DateTime? serviceDate = default(DateTime?), int? serviceType = default(int?), Guid? archiveReference = default(Guid?), bool? isArchived = default(bool?), string serviceTypeDisplayName = default(string))
        {
            Reference = reference;
            PlateVin = plateVin;
            ServiceDate = serviceDate;
            ServiceType = serviceType;
            ArchiveReference = archiveReference;
            IsArchived = isArchived;
            ServiceTypeDisplayName = serviceTypeDisplayName;
        }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "plateVin")]
        public string PlateVin { get; set; }

        [JsonProperty(PropertyName = "serviceDate")]
        public DateTime? ServiceDate { get; set; }

        [JsonProperty(PropertyName = "serviceType")]
        public int? ServiceType { get; set; }

        [JsonProperty(PropertyName = "archiveReference")]
        public Guid? ArchiveReference { get; set; }

        [JsonProperty(PropertyName = "isArchived")]
        public bool? IsArchived { get; set; }

        /// <summary>
        /// Json.NET writes private setters on members marked with JsonProperty, so deserialization
        /// still fills this value. ServiceType holds an int and this holds a string, and nothing
        /// here derives one from the other.
        /// </summary>
        [JsonProperty(PropertyName = "serviceTypeDisplayName")]
        public string ServiceTypeDisplayName { get; private set; }
    }
}
