/*
 * Bits MfaOnlyAll 1, MfaAdvertiseAll 2 and LogoutNonMfaUsers 4; all three set is 7.
 */
namespace Welvorio.Package.Core.DataObjects
{
    [System.Flags]
    public enum ConfigFlags
    {
        None = 0,
        MfaOnlyAll = 1,
        MfaAdvertiseAll = 2,
        LogoutNonMfaUsers = 4
    }
}
