/*
 * Opportunity origins banded by channel; Other is 1000000, so ExtApiSystem gets 1000001 and None
 * 1000002, not zero, which is Unspecified.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityOrigin
    {
        Unspecified = 0,
        WalkIn = 1010,
        Phone = 2010,
        Email = 2020,

        Web = 6010,
        Chat = 6020,

        Other = 1000000,
        // Members that the business rules (010) name.
        ExtApiSystem,
        None
    }
}
