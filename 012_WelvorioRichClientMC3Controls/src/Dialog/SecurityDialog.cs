/*
 * A Windows Forms sign-in dialog that takes a username and password and logs the user in through
 * BFCompany. When no connection string has been set, it first looks up the account's encryption
 * key and connection string with a hashed password, then validates the database and calls Login.
 * The Enter key (through OnFormAccept), the change-connection menu and SilentDialog all lead to
 * TryAuthentication. A proxy 407 reply can trigger one credential prompt and a retry, and an
 * MfaException leads into a setup loop or a code-entry loop. Success is signalled only by
 * CurrentUserContext being set, which each caller checks before reporting OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Exceptions;
using AppConfig = Welvorio.Utilities.Common.AppConfig;

namespace Welvorio.RichClient.MC3Controls.Dialog;

/// <summary>
/// Allows the user to login to this application.
/// </summary>
public class SecurityDialog : AppFormBase {
    #region Private Fields

    private AppTextBox txtUsername;
    private AppTextBox txtPassword;
    private AppButton btnLogin;
    private AppButton btnCancel;
    private PictureBox pictureBox1;
    private MenuStrip mainMenu;
    private ToolStripMenuItem menuSecurity;
    private ToolStripMenuItem menuChangePassword;
    private ToolStripSeparator mnuFlSeperator0;
    private ToolStripMenuItem menuExit;
    private Label lblVersion;
    private AppCheckBox chkRemember;
    private Label lblAccountNo;
    private Label lblForgotPassword;
    private Container components;
    /// <summary>
    /// Account number shown in lblAccountNo and sent to every Login call. A caller sets it, or the
    /// change-connection dialog does.
    /// </summary>
    private int _accountNo;
    /// <summary>
    /// Key and connection string handed to ValidateDatabase. While the connection string is blank,
    /// TryAuthentication fills both from the account lookup.
    /// </summary>
    private string _encryptionKey;
    private string _connectionString;
    /// <summary>
    /// Used instead of the default desktop client id only when a connection string was already set
    /// and this value is not Guid.Empty.
    /// </summary>
    private Guid _clientId;
    /// <summary>
    /// Passed only on the first Login attempt; every MFA retry sends Guid.Empty instead.
    /// </summary>
    private Guid _adTenantId;

    #endregion

    #region Construction and Destruction

    /// <summary>
    /// Initializes a new instance of the <see cref="SecurityDialog"/> class.
    /// </summary>
    public SecurityDialog() {
        // Builds the designer controls only. Unlike the other constructor, it does not call
        // InitializeComponentApp and leaves the designer's version text in place.
        InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="SecurityDialog"/> class.
    /// </summary>
    /// <param name="username">The username.</param>
    /// <param name="password">The password.</param>
    public SecurityDialog(string username, string password) : base(null, null) {
        InitializeComponent();
        // Runs after InitializeComponent, so the base sees controls that already exist.
        InitializeComponentApp();

        // Replaces the designer's placeholder with the executing assembly's four-part version
        // number.
        lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        // These prefilled values can still change: login_Shown later overwrites the username with
        // a remembered one, if any is stored.
        txtUsername.Value = username;
        txtPassword.Value = password;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing) {
        // The designer container is disposed only on an explicit Dispose call, not from the
        // finalizer path.
        if (disposing && (components is not null)) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityDialog));
        txtUsername = new AppTextBox();
        txtPassword = new AppTextBox();
        btnLogin = new AppButton();
        btnCancel = new AppButton();
        pictureBox1 = new PictureBox();
        chkRemember = new AppCheckBox();
        lblVersion = new Label();
        mainMenu = new MenuStrip();
        menuSecurity = new ToolStripMenuItem();
        menuChangePassword = new ToolStripMenuItem();
        mnuFlSeperator0 = new ToolStripSeparator();
        menuExit = new ToolStripMenuItem();
        lblAccountNo = new Label();
        lblForgotPassword = new Label();
        ((ISupportInitialize)pictureBox1).BeginInit();
        pictureBox1.SuspendLayout();
        mainMenu.SuspendLayout();
        SuspendLayout();
        // 
        // txtUsername
        // 
        txtUsername.BackColor = Color.Transparent;
        txtUsername.Caption = SR.UsernameCaption;
        txtUsername.CaptionWidth = 86;
        txtUsername.Location = new Point(46, 138);
        txtUsername.Name = SR.SecurityDialog_UsernameControlId;
        txtUsername.Size = new Size(219, 26);
        txtUsername.TabIndex = 0;
        txtUsername.TextBoxHeight = 23;
        // 
        // txtPassword
        // 
        txtPassword.BackColor = Color.Transparent;
        txtPassword.Caption = SR.PasswordCaption;
        txtPassword.CaptionWidth = 86;
        txtPassword.Location = new Point(46, 168);
        txtPassword.Name = SR.SecurityDialog_txtPasswordControlId;
        txtPassword.PasswordChar = '*';
        txtPassword.Size = new Size(219, 26);
        txtPassword.TabIndex = 1;
        txtPassword.TextBoxHeight = 23;
        // 
        // btnLogin
        // 
        btnLogin.BackColor = Color.Transparent;
        btnLogin.Caption = SR.LoginButtonText;
        btnLogin.Location = new Point(130, 228);
        btnLogin.Name = SR.SecurityDialog_btnLoginControlId;
        btnLogin.Size = new Size(96, 26);
        btnLogin.TabIndex = 3;
        // 
        // btnCancel
        // 
        btnCancel.BackColor = Color.Transparent;
        btnCancel.Caption = SR.CancelButtonText;
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(238, 228);
        btnCancel.Name = SR.SecurityDialog_btnCancelControlId;
        btnCancel.Size = new Size(96, 26);
        btnCancel.TabIndex = 4;
        // 
        // pictureBox1
        // 
        pictureBox1.BackColor = Color.FromArgb(242, 242, 242);
        pictureBox1.BackgroundImage = (Image)resources.GetObject("pictureBox1.BackgroundImage");
        pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
        pictureBox1.Controls.Add(btnCancel);
        pictureBox1.Controls.Add(txtUsername);
        pictureBox1.Controls.Add(btnLogin);
        pictureBox1.Controls.Add(txtPassword);
        pictureBox1.Controls.Add(chkRemember);
        pictureBox1.Dock = DockStyle.Fill;
        pictureBox1.Location = new Point(0, 24);
        pictureBox1.Name = SR.SecurityDialog_pictureBox1ControlId;
        pictureBox1.Size = new Size(424, 303);
        pictureBox1.TabIndex = 8;
        pictureBox1.TabStop = false;
        // 
        // chkRemember
        // 
        chkRemember.BackColor = Color.Transparent;
        chkRemember.Caption = SR.SecurityDialog_rememberUsernameCaption;
        chkRemember.Location = new Point(128, 196);
        chkRemember.Name = SR.SecurityDialog_chkRememberControlId;
        chkRemember.Size = new Size(252, 23);
        chkRemember.TabIndex = 2;
        // 
        // lblVersion
        // 
        lblVersion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        lblVersion.BackColor = Color.FromArgb(242, 242, 242);
        lblVersion.ForeColor = Color.Black;
        lblVersion.Location = new Point(343, 73);
        lblVersion.Name = SR.SecurityDialog_lblVersionControlId;
        lblVersion.Size = new Size(64, 15);
        lblVersion.TabIndex = 0;
        lblVersion.Text = SR.SecurityDialog_lblVersionText;
        lblVersion.TextAlign = ContentAlignment.TopRight;
        // 
        // mainMenu
        // 
        mainMenu.Items.AddRange(new ToolStripItem[] {
            menuSecurity});
        mainMenu.Location = new Point(0, 0);
        mainMenu.Name = SR.SecurityDialog_mainMenuControlId;
        mainMenu.Size = new Size(424, 24);
        mainMenu.TabIndex = 9;
        mainMenu.Text = SR.SecurityDialog_mainMenuControlId;
        // 
        // menuSecurity
        // 
        menuSecurity.DropDownItems.AddRange(new ToolStripItem[] {
            menuChangePassword,
            mnuFlSeperator0,
            menuExit});
        menuSecurity.Name = SR.SecurityDialog_menuSecurityControlId;
        menuSecurity.Size = new Size(37, 20);
        menuSecurity.Text = SR.SecurityDialog_menuSecurityCaption;
        // 
        // menuChangePassword
        // 
        menuChangePassword.Name = SR.SecurityDialog_menuChangePasswordControlId;
        menuChangePassword.Size = new Size(136, 22);
        menuChangePassword.Text = SR.SecurityDialog_menuChangePasswordCaption;
        menuChangePassword.Click += mnuChangeCnn_Click;
        // 
        // mnuFlSeperator0
        // 
        mnuFlSeperator0.Name = SR.SecurityDialog_mnuFlSeperator0ControlId;
        mnuFlSeperator0.Size = new Size(133, 6);
        // 
        // menuExit
        // 
        menuExit.Name = SR.SecurityDialog_menuExitControlId;
        menuExit.Size = new Size(136, 22);
        menuExit.Text = SR.SecurityDialog_menuExitCaption;
        menuExit.Click += menuExit_Click;
        // 
        // lblAccountNo
        // 
        lblAccountNo.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        lblAccountNo.BackColor = Color.White;
        lblAccountNo.ForeColor = Color.Black;
        lblAccountNo.Location = new Point(278, 166);
        lblAccountNo.Name = SR.SecurityDialog_lblAccountNoControlId;
        lblAccountNo.Size = new Size(100, 15);
        lblAccountNo.TabIndex = 10;
        // 
        // lblForgotPassword
        // 
        lblForgotPassword.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        lblForgotPassword.BackColor = Color.Transparent;
        lblForgotPassword.Cursor = Cursors.Hand;
        lblForgotPassword.Font = new Font(SR.SelectCompanySQLDialog_ContactSupportFont,
            9F,
            FontStyle.Underline);
        lblForgotPassword.ForeColor = Color.Blue;
        lblForgotPassword.Location = new Point(278, 200);
        lblForgotPassword.Name = SR.SecurityDialog_lblForgotPasswordControlId;
        lblForgotPassword.Size = new Size(118, 15);
        lblForgotPassword.TabIndex = 11;
        lblForgotPassword.Text = SR.SecurityDialog_lblForgotPasswordText;
        lblForgotPassword.Click += lblForgotPassword_Click;
        // 
        // SecurityDialog
        // 
        AcceptButton = btnLogin;
        AutoScaleDimensions = new SizeF(7F, 15F);
        CancelButton = btnCancel;
        ClientSize = new Size(424, 327);
        Controls.Add(lblForgotPassword);
        Controls.Add(lblAccountNo);
        Controls.Add(lblVersion);
        Controls.Add(pictureBox1);
        Controls.Add(mainMenu);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MainMenuStrip = mainMenu;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = SR.SecurityDialog_FormName;
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterScreen;
        Text = SR.LoginButtonText;
        Shown += login_Shown;
        ((ISupportInitialize)pictureBox1).EndInit();
        pictureBox1.ResumeLayout(false);
        mainMenu.ResumeLayout(false);
        mainMenu.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    // ============================================================
    /// <summary>
    /// Overrides the default closing handling; no closing logic is performed.
    /// </summary>
    /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosingEventArgs"/> that contains the event data.</param>
    protected override void OnFormClosing(FormClosingEventArgs e) {
    }

    // ============================================================
    protected override void OnFormAccept() {
        // Pressing the accept button (Enter, through AcceptButton) runs the whole sign-in,
        // including any proxy prompt and MFA dialogs. A refusal is shown here, as SilentDialog
        // shows it, and the dialog stays open for another try: raised from Enter's key handling,
        // it left ShowDialog and ended the start.
        try {
            // On success, Authenticate sets DialogResult to OK and closes the form itself. Nothing
            // is returned to check here.
            Authenticate();
        } catch (ProductUpdateException) {
            // Rethrown unchanged so the code that opened the dialog can deal with the update,
            // instead of the user only seeing a message box.
            throw;
        } catch (Exception exception) {
            ShowMessage(exception);
        }
    }

    /// <summary>
    /// Runs one sign-in attempt and turns a proxy-authentication refusal into at most one prompt
    /// and retry. Success is judged only by CurrentUserContext afterwards. A path that shows its
    /// own message and swallows the error, such as HttpRequestException in TryAuthentication,
    /// therefore leaves the form open with no exception.
    /// </summary>
    private void Authenticate() {
        try {
            TryAuthentication();
        } catch (WebException webException) {
            // AuthenticateProxy returns true when no proxy retry took place, so the original
            // WebException is rethrown. If the retry ran and threw, that newer exception leaves
            // from inside AuthenticateProxy instead.
            if (AuthenticateProxy(webException)) {
                throw;
            }
        } catch (Exception exception) {
            // The network error may arrive wrapped as the inner exception.
            bool rethrow = true;
            // Only the direct inner exception is inspected. A WebException nested two levels deep
            // is rethrown with its wrapper.
            if (exception?.InnerException is WebException innerException) {
                rethrow = AuthenticateProxy(innerException);
            }

            if (rethrow) {
                throw;
            }
        }

        // It stays null when the attempt showed a message instead of throwing, for example an HTTP
        // request failure or an unmatched MFA message.
        if (CurrentUserContext is not null) {
            DialogResult = DialogResult.OK;
            Close();
        }
    }

    private bool AuthenticateProxy(WebException webException) {
        var rethrow = true;
        // Short-circuit order matters. Response is cast to HttpWebResponse only for ProtocolError,
        // and the proxy dialog opens only when the status is 407 Proxy Authentication Required.
        // Cancelling the dialog leaves rethrow true, so the caller rethrows the original error.
        if (webException.Status == WebExceptionStatus.ProtocolError && ((HttpWebResponse)webException.Response).StatusCode == HttpStatusCode.ProxyAuthenticationRequired
                                                                   && new ProxyAuthDialog(CurrentUserContext).ShowDialog(this) == DialogResult.OK) {
            rethrow = false;
            // Only one retry is made. If this call throws, the exception propagates out of
            // Authenticate without a second proxy prompt.
            TryAuthentication();
        }

        return rethrow;
    }

    /// <summary>
    /// Gets the result of the security check.  The user may have cancelled (<c>null</c>), may have specified an expired password,
    /// etc.
    /// </summary>
    public ApplicationUserContext DialogUserContext => CurrentUserContext;

    /// <summary>
    /// Runs when the form is first shown. A stored username wins over one passed to the constructor
    /// and ticks the remember box, so unticking it before signing in erases the stored name. Focus
    /// goes to the first empty field, otherwise to Login. For example, a remembered name with an
    /// empty password puts the cursor in the password box.
    /// </summary>
    private void login_Shown(object sender, EventArgs e) {
        var username = AppConfig.ClientAppSettings.GetUsername();

        if (!string.IsNullOrEmpty(username)) {
            txtUsername.Value = username;
            chkRemember.Value = true;
        }

        ShowAccountNo();

        if (txtUsername.Value.Length == 0) {
            txtUsername.Focus();
        } else if (txtPassword.Value.Length == 0) {
            txtPassword.Focus();
        } else {
            btnLogin.Focus();
        }
    }

    // ============================================================

    private void ShowAccountNo() {
        // Whether the number may appear is decided by the client settings. Otherwise the label is
        // blanked rather than left showing an earlier account.
        if (AppConfig.ClientAppSettings.CanDisplayAccountNo(AccountNo)) {
            lblAccountNo.Text = string.Format(SR.SecurityDialog_AccountNoMessage, AccountNo);
        } else {
            lblAccountNo.Text = string.Empty;
        }
    }

    // ============================================================
    /// <summary>
    /// Enables the controls on the dialog.
    /// </summary>
    /// <param name="enable">If <c>true</c> the dialog controls will be
    /// enabled; otherwise they will be disabled.</param>
    private void EnableControls(bool enable) {
        // Only these four controls are toggled. The remember box, the menu and the forgot-password
        // label stay usable while SilentDialog runs.
        txtUsername.Enabled = enable;
        txtPassword.Enabled = enable;
        btnLogin.Enabled = enable;
        btnCancel.Enabled = enable;
    }

    // ============================================================
    /// <summary>
    /// Process the login, authenticate the user, set the current user context and remember the username if requested.
    /// </summary>
    private void TryAuthentication() {
        try {
            // The wait cursor is restored in the finally block, even when an exception leaves this
            // method.
            Cursor.Current = Cursors.WaitCursor;

            var accountNo = AccountNo;
            var clientId = GeneralConstants.ClientId_ElbelioDesktop;

            // When authenticating via selecting from a list of accounts, we must rebuild an empty DAL to query the account's database that we are connecting to
            if (string.IsNullOrWhiteSpace(ConnectionString)) {
                // A context with empty credentials, used only to build the facade for the account
                // lookup before any real session exists.
                var bfUserContext = new ApplicationUserContext(string.Empty, string.Empty, UserInterface.ElbeLioDesktop);
                var dbBF = GetBFDealerzone(bfUserContext);

                string encryptionKey = string.Empty, connectionString = string.Empty;
                // Applies stored proxy credentials before the first network call in this path.
                SetProxy();

                // The lookup receives a hash of the password, whereas company.Login below receives
                // txtPassword.Value exactly as typed.
                dbBF.GetAccountData(AccountNo, txtUsername.Value, Hashing.ComputeHash(txtPassword.Value), out encryptionKey, out connectionString);
                // Stored in the properties, so a retry such as the one after a proxy prompt skips
                // this lookup whenever the returned connection string is not blank.
                EncryptionKey = encryptionKey;
                ConnectionString = connectionString;

                accountNo = AccountNo;
            } else if (ClientId != Guid.Empty) {
                // The lookup branch above always keeps the default desktop client id; a
                // caller-supplied ClientId applies only on this path.
                clientId = ClientId;
            }

            // The validated context from the base class feeds both facades below, so the database
            // must be reachable before Login is attempted.
            var validatedUserContext = ValidateDatabase(EncryptionKey, ConnectionString);

            var company = new BFCompany(validatedUserContext);

            // The same device id is reused for every Login call in this attempt, including those
            // in the MFA loops.
            var deviceId = new BFEnvironment(validatedUserContext).GetDeviceIdForDesktop();

            UserSessionContextBase result;
            try {
                // First attempt: no MFA code, no remember-device flag, MfaType.Undefined and the
                // configured tenant id. The server answers with an MfaException when a further MFA
                // step is needed.
                result = company.Login(txtUsername.Value,
                                       txtPassword.Value,
                                       Environment.UserDomainName,
                                       Environment.UserName,
                                       Environment.MachineName,
                                       UserInterface.ElbeLioDesktop,
                                       clientId,
                                       accountNo,
                                       deviceId,
                                       null,
                                       false,
                                       MfaType.Undefined,
                                       AdTenantId);
                CurrentUserContext = new ApplicationUserContext(result, UserInterface.ElbeLioDesktop);
            } catch (MfaException mfaException) {
                // Both MFA handlers assign CurrentUserContext themselves when their Login
                // succeeds. A null result here means no handler matched the message.
                result = HandleMfaException(accountNo, clientId, company, deviceId, mfaException);
            } catch (HttpRequestException) {
                // Shown and swallowed, so no context is assigned. The remembered-username step
                // below still runs, and the caller keeps the dialog open.
                ShowMessage(SR.MessageBox_Text_Login_Failure_Warning,
                            SR.MessageBox_Caption_Login_Failure_Warning,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
            }

            // Manage Username
            if (chkRemember.Value) {
                // Reached after any attempt that did not throw out of this method, successful or
                // not, so a ticked box stores the name even after a shown failure.
                AppConfig.ClientAppSettings.SetUsername(txtUsername.Value);
            } else {
                // Clears the stored name only when one exists, which avoids a settings write on
                // every sign-in.
                if (!string.IsNullOrEmpty(AppConfig.ClientAppSettings.GetUsername())) {
                    AppConfig.ClientAppSettings.SetUsername(string.Empty);
                }
            }
        } finally {
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Attempts to perform the appropriate MFA resolution actions, including triggering the MFA setup and code verification flow. Returns a <see cref="UserSessionContextBase"/> if successful.
    /// </summary>
    /// <param name="accountNo">The account number.</param>
    /// <param name="clientId">The client identifier.</param>
    /// <param name="company">The company facade used to login.</param>
    /// <param name="deviceId">The device identifier.</param>
    /// <param name="mfaException">The MFA exception raised by the login.</param>
    /// <returns></returns>
    /// <exception cref="SecurityException"></exception>
    private UserSessionContextBase HandleMfaException(int accountNo, Guid clientId, BFCompany company, string deviceId, MfaException mfaException) {
        // Chooses the MFA path by comparing the exception's exact message text with resource
        // strings. Any unmatched message returns null without a prompt. The casts rely on the
        // MfaException also being an ElbeLioException, whose two custom fields carry the MFA data.
        UserSessionContextBase result = null;
        var message = mfaException.Message;

        if (message == SR.MessageBox_Text_Login_Failure_MFA_Complete) {
            var mfaCode = ((ElbeLioException)mfaException).CustomField1;
            var mfaUri = ((ElbeLioException)mfaException).CustomField2;
            // The resource prefix plus the username, for example the prefix followed by "jdoe",
            // labels the QR code shown in the setup dialog.
            var qrCodeLabel = SR.SecurityDialog_QrCodeLabelPrefix + txtUsername.Value;
            result = HandleMfaSetup(accountNo, clientId, company, deviceId, mfaCode, mfaUri, qrCodeLabel);
        } else if (message == SR.MessageBox_Text_Login_Failure_MFA_Failed) {
            // The NotImplementedException's message is what OnFormAccept or SilentDialog ends up
            // showing.
            throw new NotImplementedException(SR.Message_Login_Failure_MFA_IsFail);
        } else if (message == SR.MessageBox_Text_Login_Failure_MFA_TrustedDevice_Required
                   || message == SR.MessageBox_Text_Login_Failure_MFA_Expired) {
            var mfaUri = ((ElbeLioException)mfaException).CustomField2;
            var isRegisterMfaReturn = ((ElbeLioException)mfaException).CustomField1;
            // The device counts as registered only when CustomField1 equals the resource value
            // exactly; null or blank gives false.
            var boIsRegisterReturn = !string.IsNullOrWhiteSpace(isRegisterMfaReturn) && isRegisterMfaReturn == SR.SecurityDialog_MfaRegisteredValue;
            result = HandleMfaRegistration(accountNo, clientId, company, deviceId, mfaUri, boIsRegisterReturn);
        }

        return result;
    }

    /// <summary>
    /// Opens the <see cref="MfaSetupDialog"/> for the user to set up MFA and logs in with the entered code
    /// </summary>
    /// <param name="accountNo">The account number.</param>
    /// <param name="clientId">The client identifier.</param>
    /// <param name="company">The company facade used to login.</param>
    /// <param name="deviceId">The device identifier.</param>
    /// <param name="mfaCode">The MFA setup code.</param>
    /// <param name="mfaUri">The MFA setup URI.</param>
    /// <param name="qrCodeLabel">The label shown with the QR code.</param>
    /// <returns>
    /// <see cref="UserSessionContextBase"/>
    /// </returns>
    /// <exception cref="MfaException"/>
    /// <exception cref="SecurityException"/>
    private UserSessionContextBase HandleMfaSetup(int accountNo, Guid clientId, BFCompany company, string deviceId, string mfaCode, string mfaUri, string qrCodeLabel) {
        UserSessionContextBase result = null;

        // Tells the user MFA is not configured before the setup dialog opens.
        ShowMessage(SR.MessageBox_Text_Login_Failure_MFA_Not_Configured,
                    SR.MessageBox_Caption_Login_Failure_MFA_Not_Configured,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
        var done = false;
        var count = 0;

        while (!done) {
            using var mfaSetupDialog = new MfaSetupDialog(mfaCode, mfaUri, qrCodeLabel);
            // Cancelling setup aborts the sign-in. This throw is outside the inner try, so it does
            // not count toward the retry limit.
            if (mfaSetupDialog.ShowDialog(this) != DialogResult.OK) {
                throw new SecurityException(SR.MessageBoxText_Login_Failure_MFA_Not_Configured);
            }

            // Login with MFA token
            var returnValueCode = mfaSetupDialog.ReturnValueCode;

            Cursor.Current = Cursors.WaitCursor;

            try {
                // Sends the code from the setup dialog with MfaType.Registration and an empty
                // tenant id. The username and password are sent again on every pass.
                result = company.Login(txtUsername.Value,
                                       txtPassword.Value,
                                       Environment.UserDomainName,
                                       Environment.UserName,
                                       Environment.MachineName,
                                       UserInterface.ElbeLioDesktop,
                                       clientId,
                                       accountNo,
                                       deviceId,
                                       returnValueCode,
                                       false,
                                       MfaType.Registration,
                                       Guid.Empty);

                done = true;

                CurrentUserContext = new ApplicationUserContext(result, UserInterface.ElbeLioDesktop);
            } catch (MfaException mfaException) {
                // An invalid code retries with the same setup data. A fresh "complete setup" reply
                // swaps in the new code and URI for the next dialog, and any other MFA message is
                // rethrown.
                if (mfaException.Message != SR.MessageBox_Text_Login_Failure_MFA_InvalidCode) {
                    if (mfaException.Message == SR.MessageBox_Text_Login_Failure_MFA_Complete) {
                        mfaCode = ((ElbeLioException)mfaException).CustomField1;
                        mfaUri = ((ElbeLioException)mfaException).CustomField2;
                    } else {
                        throw;
                    }
                }

                Cursor.Current = Cursors.Default;
                // Both retryable cases ask the user first. Any answer other than Yes ends the
                // sign-in with a SecurityException.
                if (ShowMessage(SR.MessageBox_Text_Login_Failure_MFAError,
                                string.Format(SR.MessageBoxText_RetryLoginMFAError, mfaException.Message),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Hand) != DialogResult.Yes) {
                    throw new SecurityException(SR.Message_Login_Failure);
                }
            } catch (SecurityException) {
                Cursor.Current = Cursors.Default;
                throw;
            } finally {
                Cursor.Current = Cursors.Default;
                // Set on every pass, including success. Authenticate and SilentDialog then
                // overwrite it with OK once CurrentUserContext is set.
                DialogResult = DialogResult.Abort;
                if (!done) {
                    // Only failed passes count. Failures one to five keep looping, and the sixth
                    // makes count 6 and throws. A throw from a finally block replaces any
                    // exception already leaving the try, including one rethrown above.
                    if (++count > 5) {
                        throw new SecurityException(SR.Message_Login_Failure);
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Handles trusted device authentication, including retrieving the MFA code from the user
    /// </summary>
    /// <param name="accountNo">The account number.</param>
    /// <param name="clientId">The client identifier.</param>
    /// <param name="company">The company facade used to login.</param>
    /// <param name="deviceId">The device identifier.</param>
    /// <param name="mfaUri">The MFA URI.</param>
    /// <param name="isRegistered">
    ///     Indicates whether or not the device is already registered
    /// </param>
    /// <returns>
    /// <see cref="UserSessionContextBase"/>
    /// </returns>
    /// <exception cref="SecurityException"/>
    private UserSessionContextBase HandleMfaRegistration(int accountNo, Guid clientId, BFCompany company, string deviceId, string mfaUri, bool isRegistered) {
        UserSessionContextBase result = null;
        var count = 0;
        var isRetry = false;
        var id = Guid.Empty;
        var done = false;

        while (!done) {
            // The id argument stays Guid.Empty for every pass, while isRetry carries the user's
            // choice of an alternate method into later dialogs.
            using var enterMfaCodeDialog = new MfaDialog(isRegistered, deviceId, id, mfaUri, isRetry);
            var result2 = enterMfaCodeDialog.ShowDialog(this);

            var returnValueCode = string.Empty;
            var rememberDevice = false;
            var mfaType = MfaType.Undefined;
            // Retry means the user asked for another method. Login is called with an empty code
            // and AlternateMethod, and later OK results also use AlternateMethod because isRetry
            // stays true.
            if (result2 == DialogResult.Retry) {
                isRetry = true;
                mfaType = MfaType.AlternateMethod;
            } else if (result2 == DialogResult.OK) {
                returnValueCode = enterMfaCodeDialog.ReturnValueCode;
                rememberDevice = enterMfaCodeDialog.ReturnValueRememberDevice;
                mfaType = isRetry ? MfaType.AlternateMethod : MfaType.UseRegistered;
            } else {
                // Any result other than Retry or OK, such as closing the dialog, cancels the
                // sign-in.
                throw new SecurityException(SR.MessageBox_Caption_Login_Failure_MFA_Canceled);
            }

            Cursor.Current = Cursors.WaitCursor;

            try {
                result = company.Login(txtUsername.Value,
                                       txtPassword.Value,
                                       Environment.UserDomainName,
                                       Environment.UserName,
                                       Environment.MachineName,
                                       UserInterface.ElbeLioDesktop,
                                       clientId,
                                       accountNo,
                                       deviceId,
                                       returnValueCode,
                                       rememberDevice,
                                       mfaType,
                                       Guid.Empty);
                done = true;
                CurrentUserContext = new ApplicationUserContext(result, UserInterface.ElbeLioDesktop);
            } catch (MfaException mfaException) {
                Cursor.Current = Cursors.Default;
                var message = mfaException.Message;
                // A repeated trusted-device demand just loops to show the dialog again, still
                // counting toward the limit. Failed or expired codes ask whether to retry, and any
                // other MFA message ends the sign-in.
                if (message != SR.MessageBox_Text_Login_Failure_MFA_TrustedDevice_Required) {
                    if (message == SR.MessageBox_Text_Login_Failure_MFA_Failed || message == SR.MessageBox_Text_Login_Failure_MFA_Expired) {
                        if (ShowMessage(SR.MessageBox_Text_Login_Failure_MFAError,
                                        string.Format(SR.MessageBoxText_RetryLoginMFAError, mfaException.Message),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Hand) != DialogResult.Yes) {
                            throw new SecurityException(SR.Message_Login_Failure_MFA_IsCanceled, mfaException);
                        }
                    } else {
                        // Unanticipated login error.  Needs to not show a stack trace to user, but should be captured for reporting.
                        throw new SecurityException(SR.MessageBox_Caption_Login_Failure_MFA_Canceled, mfaException);
                    }
                }
            } catch (Exception exception) {
                Cursor.Current = Cursors.Default;
                // Unanticipated login error.  Needs to not show a stack trace to user, but should be captured for reporting.
                throw new SecurityException(SR.MessageBox_Caption_Login_Failure_MFA_Canceled, exception);
            } finally {
                Cursor.Current = Cursors.Default;
                if (!done) {
                    // Same limit as the setup loop: the sixth failed pass raises a
                    // SecurityException.
                    if (++count > 5) {
                        throw new SecurityException(SR.Message_Login_Failure);
                    }
                }
            }
        }

        return result;
    }

    // ============================================================
    private void SetProxy() {
        // Set the proxy account to login without prompting
        var proxyAcct = AppConfig.ClientAppSettings.GetProxyUsername();
        var proxyPass = AppConfig.ClientAppSettings.GetProxyPassword();
        // Both values must be non-blank; otherwise the default proxy is left as it was.
        if (!string.IsNullOrWhiteSpace(proxyAcct) && !string.IsNullOrWhiteSpace(proxyPass)) {
            var proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = new NetworkCredential(proxyAcct, proxyPass);
            // This replaces the process-wide default proxy, so later WebRequest-based calls
            // anywhere in the process use these credentials.
            WebRequest.DefaultWebProxy = proxy;
        }
    }

    public int AccountNo { get => _accountNo; set => _accountNo = value; }

    public string EncryptionKey { get => _encryptionKey; set => _encryptionKey = value; }

    /// <summary>
    /// Blank means TryAuthentication must fetch it, together with the encryption key, from the
    /// account lookup before validating.
    /// </summary>
    public string ConnectionString { get => _connectionString; set => _connectionString = value; }

    public Guid ClientId { get => _clientId; set => _clientId = value; }

    public Guid AdTenantId { get => _adTenantId; set => _adTenantId = value; }

    #endregion

    #region Public Methods
    /// <summary>
    /// Signs in without user interaction, with the input controls disabled for the duration. An
    /// attempt is made only when both fields are non-empty. The return value is OK only when a
    /// context was set; otherwise it is whatever DialogResult already held, for example Abort left
    /// by an MFA loop. Errors other than ProductUpdateException are shown, not thrown.
    /// </summary>
    public DialogResult SilentDialog() {
        try {
            EnableControls(false);
            if (txtUsername.Value.Length > 0 && txtPassword.Value.Length > 0) {
                TryAuthentication();
            }

            if (CurrentUserContext is not null) {
                DialogResult = DialogResult.OK;
            }
        } catch (ProductUpdateException) {
            throw;
        } catch (Exception e2) {
            ShowMessage(e2);
        } finally {
            EnableControls(true);
        }

        return DialogResult;
    }

    #endregion

    // ============================================================

    private void menuExit_Click(object sender, EventArgs e) {
        // Setting DialogResult on a modally shown form ends ShowDialog with Cancel.
        DialogResult = DialogResult.Cancel;
    }


    private void mnuChangeCnn_Click(object sender, EventArgs e) {
        // Passed the current context, which is still null before any successful sign-in from this
        // form.
        ConnectionStringDialog dlg = new ConnectionStringDialog(CurrentUserContext);
        if (dlg.ShowDialog(this) == DialogResult.OK) {
            AccountNo = dlg.AccountNo;

            ShowAccountNo();

            // Assigned even when blank, which makes the next sign-in fetch the account data again.
            EncryptionKey = dlg.EncryptionKey;
            ConnectionString = dlg.ConnectionString;

            // Automatic sign-in needs a positive account number and both credentials from the
            // dialog. Otherwise only the connection details change.
            if (AccountNo > 0 && !string.IsNullOrWhiteSpace(dlg.Username) && !string.IsNullOrWhiteSpace(dlg.Password)) {
                txtUsername.Value = dlg.Username;
                txtPassword.Value = dlg.Password;

                // Forces the new values to repaint and pumps messages, so the user sees them
                // before the blocking Authenticate call. Authenticate runs here outside
                // OnFormAccept's try block.
                txtUsername.Invalidate();
                txtUsername.Update();
                txtPassword.Invalidate();
                txtPassword.Update();
                lblAccountNo.Invalidate();
                lblAccountNo.Update();
                Application.DoEvents();

                Authenticate();
            }
        }
    }

    private void lblForgotPassword_Click(object sender, EventArgs e) {
        // A reset request needs both a nonzero account number and a username. Otherwise a message
        // explains that the details are missing.
        if (AccountNo != 0 && !string.IsNullOrWhiteSpace(txtUsername.Value)) {
            var result = ShowMessage(SR.ForgotPasswordWarningTitle,
                                     string.Format(SR.ResetPasswordWarningContent, txtUsername.Value, AccountNo, Environment.NewLine, Environment.NewLine),
                                     MessageBoxButtons.YesNo,
                                     MessageBoxIcon.Question);

            if (result == DialogResult.Yes) {
                try {
                    Cursor.Current = Cursors.WaitCursor;
                    var applicationUserContext = new ApplicationUserContext(string.Empty, string.Empty, UserInterface.ElbeLioDesktop);
                    var dbMotoCentralApi = GetBFElbelioAPI(applicationUserContext);
                    // Uses a facade built on an empty-credential context, since the user cannot
                    // sign in. If this call throws, the cursor is restored and the confirmation
                    // below is skipped.
                    dbMotoCentralApi.ResetPasswordRequest(AccountNo, txtUsername.Value);
                } finally {
                    Cursor.Current = Cursors.Default;
                }

                ShowMessage(SR.ForgotMyPasswordLabelText,
                            SR.Message_RequestPasswordReset,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
            }
        } else {
            ShowMessage(SR.MessageBox_Caption_Failed_To_Get_Details_For_Password_Recovery,
                        SR.MessageBox_Text_Failed_To_Get_Details_For_Password_Recovery,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
        }
    }

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
        // After the base applies the scale factor, the menu takes the form's font so it scales
        // with the rest of the dialog. The null check covers a menu that has not been created yet.
        base.ScaleControl(factor, specified);
        if (mainMenu != null) {
            mainMenu.Font = Font;
        }
    }
}
