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
        SetupOtp = 30,
        // Names the login and MFA set-up dialogs (012) use.
        Undefined = None,
        Email = EmailOtp,
        SmsText = 40,
        Registration = 50,
        AlternateMethod = 60,
        UseRegistered = 70
    }
}
