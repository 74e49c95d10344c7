/*
 * Returns a created workshop survey: every field of DTONewWorkshopSurvey, through inheritance,
 * plus the survey's id, text names for two enum fields, and its expiry.
 */
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Workshop
{
    public class DTOWorkshopSurveyResult : DTONewWorkshopSurvey
    {
        public Guid SurveyId { get; set; }
        public String VehicleBodyStyleName { get; set; }
        public String CustomerContactTypeName { get; set; }
        public DateTime SurveyExpiryDate { get; set; }
        /// <summary>
        /// A settable string with no link to SurveyExpiryDate, so it holds whatever the sender
        /// wrote.
        /// </summary>
        public string SurveyExpiryDateDisplay { get; set; }
    }
}
