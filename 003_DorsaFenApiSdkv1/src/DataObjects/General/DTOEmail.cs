/*
 * Holds email fields: a template id, a related entity id, To, Cc and Bcc addresses each as a
 * single string, a custom message and a provider type.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOEmail : DTOBase
    {
        public int TemplateId { get; set; }
        public string RelatedEntityId { get; set; }
        public string ToAddresses { get; set; }
        public string CcAddresses { get; set; }
        public string BccAddresses { get; set; }
        public string CustomMessage { get; set; }
        public Enums.FinanceProviderType FinanceProviderType { get; set; }
    }

}
