/*
 * Identifies a dealership by name and code with its suburb and city; base of
 * DTOTelvaRexDealerRating.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOTelvaRexDealer
    {
        public string Name { get; set; }
        public string DealershipCode { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
    }
}
