/*
 * Describes one staff member by type, name, dealership code and location, with an average rating
 * and rating count; StaffType is a plain int.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using TelvaRex.Api.Sdk.v1.DataObjects.Survey;

    public class DTOTelvaRexStaffMember
    {
        public int StaffType { get; set; } // 0 = salesperson, 1 = business manager
        public string Name { get; set; }
        public string DealershipCode { get; set; }
        public string Location { get; set; }
        public decimal AverageRating { get; set; }
        public int RatingCount { get; set; }
    }
}
