/*
 * Tenancy kinds 10 to 50. No member is 0, the default value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TenancyType
    {
        OwnHome = 10,
        Renting = 20,
        Boarding = 30,
        FamilyHome = 40,
        Other = 50,
    }
}
