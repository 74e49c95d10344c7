/*
 * Carries a workshop's reply to a rating, keyed by WorkshopResponseId, with the sender's IP
 * address as a plain string.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Workshop
{
    public class DTOWorkshopResponseSubmission
    {

        public Guid WorkshopResponseId { get; set; }
        public String WorkshopResponse { get; set; }
        public string IPAddress { get; set; }
    }
}
