/*
 * Holds an email template: subject and body template strings, reply-to addresses, a display name,
 * a HasCustomMessage flag, and an external id paired with its type enum.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOEmailTemplate : DTOBase
    {
        public int LookupExternalId { get; set; }
        public Enums.LookupExternalType LookupExternalType { get; set; }
        public Enums.EmailTemplateToType EmailTemplateType { get; set; }
        public string DisplayName { get; set; }
        public string XslTemplateSubject { get; set; }
        public string XslTemplateBody { get; set; }
        public string ReplyToAddresses { get; set; }
        public bool HasCustomMessage { get; set; }
    }

}
