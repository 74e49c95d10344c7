/*
 * Finance access scopes. AllowAll is 0, so an unset value allows all.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum SecurityScopeFinance
    {
        AllowAll = 0,
        AllowMyDealership = 1000,
        DenyAll = 5000,
    }
}
