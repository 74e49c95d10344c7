namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Holder of the hidden strings that the security dialog names as SR; none is decoded here, each
    /// is empty.
    /// </summary>
    internal static class SR
    {
        internal static string CancelButtonText => string.Empty;
        internal static string ForgotMyPasswordLabelText => string.Empty;
        internal static string ForgotPasswordWarningTitle => string.Empty;
        internal static string LoginButtonText => string.Empty;
        internal static string MessageBoxText_Login_Failure_MFA_Not_Configured => string.Empty;
        internal static string MessageBoxText_RetryLoginMFAError => string.Empty;
        internal static string MessageBox_Caption_Failed_To_Get_Details_For_Password_Recovery => string.Empty;
        internal static string MessageBox_Caption_Login_Failure_MFA_Canceled => string.Empty;
        internal static string MessageBox_Caption_Login_Failure_MFA_Not_Configured => string.Empty;
        internal static string MessageBox_Caption_Login_Failure_Warning => string.Empty;
        internal static string MessageBox_Text_Failed_To_Get_Details_For_Password_Recovery => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFAError => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_Complete => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_Expired => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_Failed => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_InvalidCode => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_Not_Configured => string.Empty;
        internal static string MessageBox_Text_Login_Failure_MFA_TrustedDevice_Required => string.Empty;
        internal static string MessageBox_Text_Login_Failure_Warning => string.Empty;
        internal static string Message_Login_Failure => string.Empty;
        internal static string Message_Login_Failure_MFA_IsCanceled => string.Empty;
        internal static string Message_Login_Failure_MFA_IsFail => string.Empty;
        internal static string Message_RequestPasswordReset => string.Empty;
        internal static string PasswordCaption => string.Empty;
        internal static string ResetPasswordWarningContent => string.Empty;
        internal static string SecurityDialog_AccountNoMessage => string.Empty;
        internal static string SecurityDialog_FormName => string.Empty;
        internal static string SecurityDialog_MfaRegisteredValue => string.Empty;
        internal static string SecurityDialog_QrCodeLabelPrefix => string.Empty;
        internal static string SecurityDialog_UsernameControlId => string.Empty;
        internal static string SecurityDialog_btnCancelControlId => string.Empty;
        internal static string SecurityDialog_btnLoginControlId => string.Empty;
        internal static string SecurityDialog_chkRememberControlId => string.Empty;
        internal static string SecurityDialog_lblAccountNoControlId => string.Empty;
        internal static string SecurityDialog_lblForgotPasswordControlId => string.Empty;
        internal static string SecurityDialog_lblForgotPasswordText => string.Empty;
        internal static string SecurityDialog_lblVersionControlId => string.Empty;
        internal static string SecurityDialog_lblVersionText => string.Empty;
        internal static string SecurityDialog_mainMenuControlId => string.Empty;
        internal static string SecurityDialog_menuChangePasswordCaption => string.Empty;
        internal static string SecurityDialog_menuChangePasswordControlId => string.Empty;
        internal static string SecurityDialog_menuExitCaption => string.Empty;
        internal static string SecurityDialog_menuExitControlId => string.Empty;
        internal static string SecurityDialog_menuSecurityCaption => string.Empty;
        internal static string SecurityDialog_menuSecurityControlId => string.Empty;
        internal static string SecurityDialog_mnuFlSeperator0ControlId => string.Empty;
        internal static string SecurityDialog_pictureBox1ControlId => string.Empty;
        internal static string SecurityDialog_rememberUsernameCaption => string.Empty;
        internal static string SecurityDialog_txtPasswordControlId => string.Empty;
        internal static string SelectCompanySQLDialog_ContactSupportFont => string.Empty;
        internal static string UsernameCaption => string.Empty;
    }
}
