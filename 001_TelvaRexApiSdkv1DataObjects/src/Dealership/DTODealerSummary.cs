/*
 * Minimal dealer reference: public id, display name and URL name.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    public class DTODealerSummary
    {
        public string DealershipPublicId { get; set; }
        public string DealershipName { get; set; }
        public string DealershipUrlName { get; set; }
    }
}
