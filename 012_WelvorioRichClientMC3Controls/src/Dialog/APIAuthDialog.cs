/*
 * Collects the online service username, password and an optional MFA code in a fixed-size dialog.
 * On accept it asks BFElbelioAPI to set up a refresh token for the device id the environment
 * reports for this desktop. The constructor lays out the rows through AddRow. OnFormAccept calls
 * the token setup first and passes on to the base accept step only when that call returns without
 * throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.AppConfig;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Lets the user enter the online service credentials again when its token was refused. OK
    /// gets a new refresh token for this desktop through BFElbelioAPI.SetupRefreshToken; when that
    /// fails the reason is shown and the dialog stays open.
    /// </summary>
    public class APIAuthDialog : AppFormBase
    {
        private readonly TextBox txtUsername = new TextBox();
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox txtCode = new TextBox();
        private readonly CheckBox chkRemember = new CheckBox { Text = "Remember this device", AutoSize = true };

        /// <summary>
        /// With no user the username starts blank, and the base gets a null descriptor.
        /// </summary>
        public APIAuthDialog(ApplicationUserContext userContext, DOContact user) : base(userContext, null)
        {
            Text = "Online Services Sign In";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(360, 190);
            if (user != null)
                txtUsername.Text = user.Username;
            // Rows are 32 pixels apart. A row at top 12 puts its label at y=15 and its input at
            // x=110, 238 wide, ending at x=348 inside the 360-pixel width.
            AddRow("Username", txtUsername, 12);
            AddRow("Password", txtPassword, 44);
            AddRow("MFA code", txtCode, 76);
            chkRemember.Location = new Point(110, 108);
            Controls.Add(chkRemember);
            // OK has no DialogResult, so pressing it does not close the form by itself. Cancel
            // does close it.
            var ok = new Button { Text = "OK", Location = new Point(190, 150), Size = new Size(75, 26) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 150), Size = new Size(75, 26) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(string caption, Control input, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            input.Location = new Point(110, top);
            input.Width = 238;
            Controls.Add(input);
        }

        protected override void OnFormAccept()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // A blank code, such as "  " trimmed to "", sends MfaType.Undefined; any other
                // code sends UseRegistered.
                string code = txtCode.Text.Trim();
                string deviceId = GetBFEnvironment(CurrentUserContext).GetDeviceIdForDesktop();
                // The password is passed untrimmed, unlike the username and the code.
                GetBFElbelioAPI(CurrentUserContext).SetupRefreshToken(GeneralConstants.ClientId_ElbelioDesktop, ClientAppSettings.GetAccountNo(),
                    txtUsername.Text.Trim(), txtPassword.Text, deviceId, code, code.Length == 0 ? MfaType.Undefined : MfaType.UseRegistered, chkRemember.Checked);
            }
            catch (Exception exception)
            {
                // The return skips base.OnFormAccept, so the entered values remain for another
                // try.
                Cursor = Cursors.Default;
                ShowMessage(exception);
                return;
            }
            Cursor = Cursors.Default;
            base.OnFormAccept();
        }
    }
}
