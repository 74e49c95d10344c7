/*
 * Opportunity list views: None is an implicit zero, the named views run 200 to 240, and the three
 * later members continue at 241, 242 and 243.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityView
    {
        None,
        MyRecentOpenOpportunities = 200,
        MyDealershipRecentOpenOpportunities = 210,
        MyOpenOpportunities = 220,
        MyDealershipOpenOpportunities = 230,
        AllOpenOpportunities = 240,
        // Members that the business rules (010) name.
        IncCompleted,
        Unspecified,
        VehiclesWanted
    }
}
