/*
 * Full admin record of a survey. It adds customer names, company and account name, creation date,
 * completion and expiry display texts, and flags for completion, confidentiality, admin-modified
 * comments and unsubscribe.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveyResultAdmin : DTOSurveyDisplayAdmin
    {
        public string CustomerCompanyName { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        /// <summary>
        /// This redeclares CustomerEmail, which hides the base DTOSurveyDisplayAdmin.CustomerEmail
        /// with a separate property of the same type.
        /// </summary>
        public string CustomerEmail { get; set; }
        
        public string AccountName { get; set; }

        public string CompletedDateDisplay { get; set; }
        public string ExpiryDateDisplay { get; set; }
        public DateTime CreatedDateUtc { get; set; }

        public bool IsCompleted { get; set; }

        public bool Rating_IsConfidential { get; set; }

        public bool IsVehicleCommentAdminModified { get; set; }
        public bool IsDealerCommentAdminModified { get; set; }

        public bool IsUnsubscribed { get; set; }
    }
}
