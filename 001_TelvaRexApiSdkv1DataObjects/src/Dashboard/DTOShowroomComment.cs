/*
 * Holds one showroom comment with reviewer, customer name and location, and six integer ratings,
 * overall plus five areas, with no dates or dealer response.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOShowroomComment
    {
        public string Comment { get; set; }
        public string ReviewedBy { get; set; }
        public string CustomerName { get; set; }
        public string Location { get; set; }
        public int RatingOverall { get; set; }
        public int RatingCustomerService { get; set; }
        public int RatingKnowledgeExperience { get; set; }
        public int RatingFacilities { get; set; }
        public int RatingFinanceInsurance { get; set; }
        public int RatingTradeIn { get; set; }
    }
}
