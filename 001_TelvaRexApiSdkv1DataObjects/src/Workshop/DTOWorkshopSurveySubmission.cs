/*
 * A customer's completed workshop survey, keyed by SurveyId. It carries integer ratings, three
 * free-text comment fields, the confidentiality choice and the sender's IP address.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Workshop
{
    public class DTOWorkshopSurveySubmission
    {
        public Guid SurveyId { get; set; }
        public Boolean IsConfidential { get; set; }
        public Int32 Rating_Overall { get; set; }
        public Int32 Rating_CustomerService { get; set; }
        public Int32 Rating_Knowledge { get; set; }
        public Int32 Rating_Communication { get; set; }
        public Int32 Rating_Facilities { get; set; }
        /// <summary>
        /// Facilities, booking, quoting, technician and service-advisor ratings each have a boolean
        /// beside them that marks the area as not needed or not applicable. The rating itself stays
        /// an Int32, so when it is skipped it reads as 0 unless the sender sets it.
        /// </summary>
        public Boolean Rating_FacilitiesNotRequired { get; set; }
        public Int32 Rating_Booking { get; set; }
        public Boolean Rating_BookingNotApplicable { get; set; }
        public Int32 Rating_Quoting { get; set; }
        public Boolean Rating_QuotingNotApplicable { get; set; }
        public Boolean Rating_WouldRecommend { get; set; }
        public String Rating_Comments { get; set; }
        /// <summary>
        /// Rating_Comments, Rating_CommentsPrivate and Rating_CommentsImprovements are separate
        /// fields; nothing here combines or checks them.
        /// </summary>
        public String Rating_CommentsPrivate { get; set; }
        public String Rating_CommentsImprovements { get; set; }
        public Int32 Rating_Technician { get; set; }
        public bool Rating_TechnicianNotApplicable { get; set; }
        public Int32 Rating_ServiceAdvisor { get; set; }
        public bool Rating_ServiceAdvisorNotApplicable { get; set; }
        public string IPAddress { get; set; }

    }
}
