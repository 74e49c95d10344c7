/*
 * Carries one activity record of an opportunity as JSON, with Json.NET mapping each property to a
 * fixed camelCase key through its JsonProperty attribute. The class has no logic of its own. The
 * parameterless constructor lets the serializer build an empty instance and fill the properties
 * one by one. The parameterised constructor lets calling code set any subset of the twenty values
 * by name in one call. Every value type is nullable, so a key missing from the payload or sent as
 * null leaves the property null rather than zero or a minimum date, and callers must check
 * HasValue before using it.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOOpportunityActivityResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOOpportunityActivityResult class.
        /// </summary>
        public DTOOpportunityActivityResult() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityResult class.
        /// </summary>

        public DTOOpportunityActivityResult(System.Nullable<System.Guid> id = default(System.Nullable<System.Guid>), System.Nullable<System.Guid> opportId = default(System.Nullable<System.Guid>), string activityType = default(string), System.Nullable<int> activityNo = default(System.Nullable<int>), string activityTypeName = default(string), string caption = default(string), string customerCaption = default(string), string salesPersonCaption = default(string), System.Nullable<System.DateTime> startDay = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> startDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> endDate = default(System.Nullable<System.DateTime>), string vehicleId = default(string), System.Nullable<int> vehicleStockNo = default(System.Nullable<int>), string vehicleYearManuModelCaption = default(string), System.Nullable<System.DateTime> createdDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> modifiedDate = default(System.Nullable<System.DateTime>), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string), System.Nullable<System.DateTime> closedDate = default(System.Nullable<System.DateTime>), string statusEnum = default(string))
        {
            // Each parameter is copied straight into the property of the same name, with no checks
            // or conversion. Every parameter defaults to null, so new
            // DTOOpportunityActivityResult(caption: "Call") yields an object whose other nineteen
            // properties are all null.
            Id = id;
            OpportId = opportId;
            ActivityType = activityType;
            ActivityNo = activityNo;
            ActivityTypeName = activityTypeName;
            Caption = caption;
            CustomerCaption = customerCaption;
            SalesPersonCaption = salesPersonCaption;
            StartDay = startDay;
            StartDate = startDate;
            EndDate = endDate;
            VehicleId = vehicleId;
            VehicleStockNo = vehicleStockNo;
            VehicleYearManuModelCaption = vehicleYearManuModelCaption;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            VehicleThumbnailUrl = vehicleThumbnailUrl;
            VehicleImageUrl = vehicleImageUrl;
            ClosedDate = closedDate;
            StatusEnum = statusEnum;
        }

        /// <summary>
        /// The PropertyName string, not the C# name, fixes the JSON key. Renaming the property
        /// keeps the wire format, but editing this string changes what the API reads and writes.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Nullable<System.Guid> Id { get; set; }

        [JsonProperty(PropertyName = "opportId")]
        public System.Nullable<System.Guid> OpportId { get; set; }

        [JsonProperty(PropertyName = "activityType")]
        public string ActivityType { get; set; }

        [JsonProperty(PropertyName = "activityNo")]
        public System.Nullable<int> ActivityNo { get; set; }

        [JsonProperty(PropertyName = "activityTypeName")]
        public string ActivityTypeName { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        [JsonProperty(PropertyName = "customerCaption")]
        public string CustomerCaption { get; set; }

        [JsonProperty(PropertyName = "salesPersonCaption")]
        public string SalesPersonCaption { get; set; }

        /// <summary>
        /// StartDay and StartDate are separate keys of the same DateTime type. Nothing here links
        /// them or derives one from the other, so each is filled only from its own JSON value.
        /// </summary>
        [JsonProperty(PropertyName = "startDay")]
        public System.Nullable<System.DateTime> StartDay { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public System.Nullable<System.DateTime> StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public System.Nullable<System.DateTime> EndDate { get; set; }

        [JsonProperty(PropertyName = "vehicleId")]
        public string VehicleId { get; set; }

        [JsonProperty(PropertyName = "vehicleStockNo")]
        public System.Nullable<int> VehicleStockNo { get; set; }

        [JsonProperty(PropertyName = "vehicleYearManuModelCaption")]
        public string VehicleYearManuModelCaption { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.Nullable<System.DateTime> CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public System.Nullable<System.DateTime> ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }

        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }

        [JsonProperty(PropertyName = "closedDate")]
        public System.Nullable<System.DateTime> ClosedDate { get; set; }

        /// <summary>
        /// StatusEnum is typed as string, so any text in the payload is stored as it comes. This
        /// class does no mapping to a fixed set of values.
        /// </summary>
        [JsonProperty(PropertyName = "statusEnum")]
        public string StatusEnum { get; set; }

    }
}
