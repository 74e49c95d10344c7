/*
 * Holds the details of a test drive activity for transfer as JSON, with each property bound to a
 * camelCase key by its JsonProperty attribute. Json.NET uses the parameterless constructor to
 * create the object and then assigns properties from the payload. The parameterised constructor
 * lets code set any mix of the eighteen values by name, leaving the rest null. The flags are
 * nullable booleans, so each can be true, false or unset, and code reading them has to treat null
 * as its own case rather than as false.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class DTOOpportunityActivityTestDrive
    {
        /// <summary>
        /// Initializes a new instance of the DTOOpportunityActivityTestDrive
        /// class.
        /// </summary>
        public DTOOpportunityActivityTestDrive() { }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityTestDrive class.
        /// </summary>

        public DTOOpportunityActivityTestDrive(string comment = default(string), System.Nullable<System.DateTime> endDate = default(System.Nullable<System.DateTime>), System.Nullable<bool> driverLicenceImageExists = default(System.Nullable<bool>), System.Nullable<bool> driverLicenceBackImageExists = default(System.Nullable<bool>), System.Nullable<bool> signatureImageExists = default(System.Nullable<bool>), string testDriveTerms = default(string), System.Nullable<bool> acceptTerms = default(System.Nullable<bool>), string testDriveSignatureName = default(string), string testDriveSignatureTimestamp = default(string), System.Nullable<bool> testDriveComplete = default(System.Nullable<bool>), System.Nullable<bool> testDriveToggleVehicleStatus = default(System.Nullable<bool>), System.Nullable<System.DateTime> testDriveCompleteTimestamp = default(System.Nullable<System.DateTime>), System.Nullable<bool> testDriveAccompanied = default(System.Nullable<bool>), System.Nullable<bool> testDriveVaccinePassSighted = default(System.Nullable<bool>), string reference = default(string), System.Nullable<System.DateTime> startDate = default(System.Nullable<System.DateTime>), System.Nullable<System.DateTime> completedDate = default(System.Nullable<System.DateTime>), string status = default(string))
        {
            // The assignments copy the parameters one to one, with no validation. For example,
            // setting testDriveComplete: true and leaving testDriveCompleteTimestamp unset gives
            // an object whose flag is true and whose timestamp is null, because nothing here ties
            // the two together.
            Comment = comment;
            EndDate = endDate;
            DriverLicenceImageExists = driverLicenceImageExists;
            DriverLicenceBackImageExists = driverLicenceBackImageExists;
            SignatureImageExists = signatureImageExists;
            TestDriveTerms = testDriveTerms;
            AcceptTerms = acceptTerms;
            TestDriveSignatureName = testDriveSignatureName;
            TestDriveSignatureTimestamp = testDriveSignatureTimestamp;
            TestDriveComplete = testDriveComplete;
            TestDriveToggleVehicleStatus = testDriveToggleVehicleStatus;
            TestDriveCompleteTimestamp = testDriveCompleteTimestamp;
            TestDriveAccompanied = testDriveAccompanied;
            TestDriveVaccinePassSighted = testDriveVaccinePassSighted;
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public System.Nullable<System.DateTime> EndDate { get; set; }

        /// <summary>
        /// The ImageExists flags are plain booleans. This type carries no image data itself, only
        /// the flag value the payload sends for each image.
        /// </summary>
        [JsonProperty(PropertyName = "driverLicenceImageExists")]
        public System.Nullable<bool> DriverLicenceImageExists { get; set; }

        [JsonProperty(PropertyName = "driverLicenceBackImageExists")]
        public System.Nullable<bool> DriverLicenceBackImageExists { get; set; }

        [JsonProperty(PropertyName = "signatureImageExists")]
        public System.Nullable<bool> SignatureImageExists { get; set; }

        [JsonProperty(PropertyName = "testDriveTerms")]
        public string TestDriveTerms { get; set; }

        [JsonProperty(PropertyName = "acceptTerms")]
        public System.Nullable<bool> AcceptTerms { get; set; }

        [JsonProperty(PropertyName = "testDriveSignatureName")]
        public string TestDriveSignatureName { get; set; }

        /// <summary>
        /// TestDriveSignatureTimestamp is a string, unlike TestDriveCompleteTimestamp, which is a
        /// DateTime. It is therefore exposed as text, and callers must parse it if they need a
        /// date.
        /// </summary>
        [JsonProperty(PropertyName = "testDriveSignatureTimestamp")]
        public string TestDriveSignatureTimestamp { get; set; }

        [JsonProperty(PropertyName = "testDriveComplete")]
        public System.Nullable<bool> TestDriveComplete { get; set; }

        [JsonProperty(PropertyName = "testDriveToggleVehicleStatus")]
        public System.Nullable<bool> TestDriveToggleVehicleStatus { get; set; }

        [JsonProperty(PropertyName = "testDriveCompleteTimestamp")]
        public System.Nullable<System.DateTime> TestDriveCompleteTimestamp { get; set; }

        [JsonProperty(PropertyName = "testDriveAccompanied")]
        public System.Nullable<bool> TestDriveAccompanied { get; set; }

        [JsonProperty(PropertyName = "testDriveVaccinePassSighted")]
        public System.Nullable<bool> TestDriveVaccinePassSighted { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// StartDate, CompletedDate and EndDate are independent values. The class does not check
        /// that an end or completion date falls after the start.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public System.Nullable<System.DateTime> StartDate { get; set; }

        [JsonProperty(PropertyName = "completedDate")]
        public System.Nullable<System.DateTime> CompletedDate { get; set; }

        /// <summary>
        /// Status is a free string. Its allowed values are set by whatever produces the JSON, not
        /// by this class.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

    }
}
