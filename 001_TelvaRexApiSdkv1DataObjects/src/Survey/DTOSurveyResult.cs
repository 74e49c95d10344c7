/*
 * Read form of a survey: inherits DTONewSurvey and adds the survey Guid, display-name strings for
 * vehicle and customer attributes, the expiry date with its text, and a dealer question type
 * string. It parallels DTODNPSurveyResult for did-not-purchase surveys.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveyResult : DTONewSurvey
    {
        public Guid SurveyId { get; set; }

        public string VehicleBodyStyleName { get; set; }
        public string VehicleSeatMaterialName { get; set; }
        public string VehicleEngineTypeName { get; set; }
        public string VehicleFuelTypeName { get; set; }
        public string VehicleTransmissionTypeName { get; set; }
        public string VehicleDriveSystemName { get; set; }

        public string CustomerGenderName { get; set; }
        public string CustomerMaritalStatusName { get; set; }
        public string CustomerContactTypeName { get; set; }

        public DateTime SurveyExpiryDate { get; set; }
        public string SurveyExpiryDateDisplay { get; set; }

        public string DealerQuestionType { get; set; }
    }
}
