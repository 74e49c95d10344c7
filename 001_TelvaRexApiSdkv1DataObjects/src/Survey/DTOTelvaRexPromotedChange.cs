/*
 * Request to change a survey's featured statuses: a comment type plus new statuses for the
 * comment, sales person and business manager.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTOTelvaRexPromotedChange
    {
        public Guid SurveyId { get; set; }
        public TelvaRexCommentType CommentType { get; set; }
        public TelvaRexFeaturedStatus NewFeaturedStatus { get; set; }
        public TelvaRexFeaturedStatus NewSalesPersonStatus { get; set;}
        public TelvaRexFeaturedStatus NewBusinessManagerStatus { get; set; }
    }
}
