/*
 * Types for listing and correcting survey referral methods: a paged result of mappings, and an
 * edit request keyed by the survey's internal id.
 */
using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    public class DTOOtherReferralMappingResult
    {
        public int TotalResults { get; set; }
        public List<DTOOtherReferralMapping> Results { get; set; }
    }

    public class DTOOtherReferralMapping
    {
        public int SurveyInternalId { get; set; }
        public string ReferralMethod { get; set; }
        public string ReferralMethodDescription { get; set; }
        /// <summary>
        /// This flag is carried on each listed survey, but the edit type has no such field.
        /// </summary>
        public bool OtherReferralPendingMapping { get; set; }
    }

    /// <summary>
    /// Referral method edit
    /// </summary>
    public class DTOReferralMethodUpdate
    {
        public int SurveyInternalId { get; set; }
        public string ReferralMethod { get; set; }
    }
}
