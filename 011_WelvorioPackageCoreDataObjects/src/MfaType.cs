namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default and means no second factor.
    /// </summary>
    public enum MfaType
    {
        None = 0,
        AuthenticatorOtp = 10,
        EmailOtp = 20,
        SetupOtp = 30
    }
}
