/*
 * Login and security dialog texts, each exposed as a get-only property that returns a fixed
 * literal. The properties with a ControlId suffix are names given to controls, the Caption and
 * Text ones are shown to the user, and several texts are composite format strings whose
 * placeholders the caller must fill through string.Format. Because each value is a literal,
 * changing a text here changes it wherever the property is read, with no other copy to update.
 */
namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Holder of the strings that the security dialog names as SR; each holds what its name says.
    /// </summary>
    internal static class SR
    {
        internal static string CancelButtonText => "Cancel";
        internal static string ForgotMyPasswordLabelText => "Forgot my password";
        internal static string ForgotPasswordWarningTitle => "Forgot password";
        internal static string LoginButtonText => "Login";
        internal static string MessageBoxText_Login_Failure_MFA_Not_Configured => "Login failed: multi-factor authentication is not configured.";
        /// <summary>
        /// {0} comes first, so whatever is formatted in leads the retry question. If the string is
        /// shown without formatting, the braces appear literally.
        /// </summary>
        internal static string MessageBoxText_RetryLoginMFAError => "{0} Retry the login?";
        internal static string MessageBox_Caption_Failed_To_Get_Details_For_Password_Recovery => "Password recovery";
        /// <summary>
        /// Same wording as Message_Login_Failure_MFA_IsCanceled. They are separate properties, so
        /// editing one leaves the other unchanged.
        /// </summary>
        internal static string MessageBox_Caption_Login_Failure_MFA_Canceled => "Login failed: multi-factor authentication was cancelled.";
        internal static string MessageBox_Caption_Login_Failure_MFA_Not_Configured => "Multi-factor authentication not configured";
        internal static string MessageBox_Caption_Login_Failure_Warning => "Login failure";
        internal static string MessageBox_Text_Failed_To_Get_Details_For_Password_Recovery => "Failed to get the details for password recovery.";
        internal static string MessageBox_Text_Login_Failure_MFAError => "Multi-factor authentication error";
        internal static string MessageBox_Text_Login_Failure_MFA_Complete => "Login failed: multi-factor authentication must be set up to complete the login.";
        internal static string MessageBox_Text_Login_Failure_MFA_Expired => "Login failed: the multi-factor authentication has expired; enter the code sent to you.";
        internal static string MessageBox_Text_Login_Failure_MFA_Failed => "Login failed: the username or password is incorrect, or the account is locked.";
        internal static string MessageBox_Text_Login_Failure_MFA_InvalidCode => "Login failed: the multi-factor authentication code is invalid.";
        internal static string MessageBox_Text_Login_Failure_MFA_Not_Configured => "Multi-factor authentication is not configured for this user. Set it up now.";
        internal static string MessageBox_Text_Login_Failure_MFA_TrustedDevice_Required => "Login failed: multi-factor authentication is required on this device.";
        internal static string MessageBox_Text_Login_Failure_Warning => "Login failed: the login service cannot be reached.";
        internal static string Message_Login_Failure => "Login failed.";
        internal static string Message_Login_Failure_MFA_IsCanceled => "Login failed: multi-factor authentication was cancelled.";
        internal static string Message_Login_Failure_MFA_IsFail => "Login failed: the username or password is incorrect.";
        internal static string Message_RequestPasswordReset => "A password reset has been requested.";
        internal static string PasswordCaption => "Password";
        /// <summary>
        /// Takes four arguments: user, account and two that sit directly between the question and
        /// the next sentence with no text of their own. Formatting with fewer than four arguments
        /// throws FormatException.
        /// </summary>
        internal static string ResetPasswordWarningContent => "Reset the password of user {0} on account {1}?{2}{3}A password reset request will be sent.";
        /// <summary>
        /// One placeholder: string.Format(AccountNoMessage, "1234") gives "Account No: 1234".
        /// </summary>
        internal static string SecurityDialog_AccountNoMessage => "Account No: {0}";
        internal static string SecurityDialog_FormName => "SecurityDialog";
        /// <summary>
        /// Equals bool.TrueString, so it matches true.ToString() exactly; "true" in lower case
        /// would not match an ordinal comparison.
        /// </summary>
        internal static string SecurityDialog_MfaRegisteredValue => "True";
        internal static string SecurityDialog_QrCodeLabelPrefix => "Elbelio:";
        /// <summary>
        /// Control names: a renamed value changes the Name of any control it is assigned to, and
        /// any lookup by that name must use the same property.
        /// </summary>
        internal static string SecurityDialog_UsernameControlId => "txtUsername";
        internal static string SecurityDialog_btnCancelControlId => "btnCancel";
        internal static string SecurityDialog_btnLoginControlId => "btnLogin";
        internal static string SecurityDialog_chkRememberControlId => "chkRemember";
        internal static string SecurityDialog_lblAccountNoControlId => "lblAccountNo";
        internal static string SecurityDialog_lblForgotPasswordControlId => "lblForgotPassword";
        internal static string SecurityDialog_lblForgotPasswordText => "Forgot password?";
        internal static string SecurityDialog_lblVersionControlId => "lblVersion";
        internal static string SecurityDialog_lblVersionText => "Version";
        internal static string SecurityDialog_mainMenuControlId => "mainMenu";
        /// <summary>
        /// This caption reads "Change connection" although its property and control id mention the
        /// password.
        /// </summary>
        internal static string SecurityDialog_menuChangePasswordCaption => "Change connection";
        internal static string SecurityDialog_menuChangePasswordControlId => "menuChangePassword";
        internal static string SecurityDialog_menuExitCaption => "Exit";
        internal static string SecurityDialog_menuExitControlId => "menuExit";
        internal static string SecurityDialog_menuSecurityCaption => "Security";
        internal static string SecurityDialog_menuSecurityControlId => "menuSecurity";
        internal static string SecurityDialog_mnuFlSeperator0ControlId => "mnuFlSeperator0";
        internal static string SecurityDialog_pictureBox1ControlId => "pictureBox1";
        internal static string SecurityDialog_rememberUsernameCaption => "Remember username";
        internal static string SecurityDialog_txtPasswordControlId => "txtPassword";
        /// <summary>
        /// A font family name; a font created from it falls back to a default family when the name
        /// is not installed.
        /// </summary>
        internal static string SelectCompanySQLDialog_ContactSupportFont => "Microsoft Sans Serif";
        internal static string UsernameCaption => "Username";
    }
}
