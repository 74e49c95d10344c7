/*
 * Pairs a code reference string with a numeric dealership id.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.FinApp
{
    public class DTOCertificateCode
    {
        public string CodeReference { get; set; }
        public int DealershipId { get; set; }
    }
}
