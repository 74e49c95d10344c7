/*
 * None (0) is the default of an unset field and Contract is 1.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum EmploymentPermanence
    {
        None = 0,
        Contract
    }
}
