/*
 * Read form of a did-not-purchase survey: all DTONewDNPSurvey fields plus the survey Guid, display
 * names for three enum fields, and the expiry date with display text.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey
{
    public class DTODNPSurveyResult : DTONewDNPSurvey
    {
        public Guid SurveyId { get; set; }
        
        public string CustomerGenderName { get; set; }
        public string CustomerMaritalStatusName { get; set; }
        public string CustomerContactTypeName { get; set; }

        public DateTime SurveyExpiryDate { get; set; }
        public string SurveyExpiryDateDisplay { get; set; }
    }
}
