/*
 * Source of a password change: the user (zero) or a forgotten-password flow (one).
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum PasswordChangeSource
    {
        UserChanged = 0,
        ForgotPassword = 1
    }
}
