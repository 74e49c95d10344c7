/*
 * Lock access scopes. NoAccess is 0, the value of an unset field.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum SecurityScopeLockAccess
    {
        NoAccess = 0,
        AllowAll = 5000,
    }
}
