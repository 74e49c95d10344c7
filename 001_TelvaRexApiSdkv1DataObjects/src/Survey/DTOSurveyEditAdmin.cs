/*
 * Admin survey edit: every DTOSurveyResultAdmin field plus an ExpiryExtendDays count.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOSurveyEditAdmin : DTOSurveyResultAdmin
    {
        public int ExpiryExtendDays { get; set; }
    }
}
