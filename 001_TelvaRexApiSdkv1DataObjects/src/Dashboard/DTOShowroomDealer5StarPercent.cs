/*
 * Gives, for each of six rating areas, the decimal percentage of five-star ratings, matching the
 * six ratings in DTOShowroomComment.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    public class DTOShowroomDealer5StarPercent
    {
        public decimal OverallRating5StarPercent { get; set; }
        public decimal CustomerService5StarPercent { get; set; }
        public decimal KnowledgeExperience5StarPercent { get; set; }
        public decimal Facilities5StarPercent { get; set; }
        public decimal FinanceInsurance5StarPercent { get; set; }
        public decimal TradeIn5StarPercent { get; set; }
    }
}
