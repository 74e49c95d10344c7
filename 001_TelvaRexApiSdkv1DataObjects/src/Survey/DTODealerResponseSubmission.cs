/*
 * Carries a dealer's reply to a rating, keyed by the same DealerResponseId as
 * DTODealerResponseRequest, with the sender's IP address as a plain string.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public class DTODealerResponseSubmission
    {

        public Guid DealerResponseId { get; set; }
        public String DealerResponse { get; set; }
        public string IPAddress { get; set; }
    }
}
