using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Asks for a one-time code of the second sign-in factor. OK returns the code
    /// (ReturnValueCode) and the remember-device choice; Retry means the user asked for the code
    /// by the alternate method (e-mail). Built with a user session, the dialog checks the code of
    /// the signed-in user itself and gives OK only when it is right.
    /// </summary>
    public class MfaDialog : AppFormBase
    {
        private readonly TextBox txtCode = new TextBox();
        private readonly CheckBox chkRemember = new CheckBox { Text = "Remember this device", AutoSize = true };
        private readonly bool verify;
        private string deviceId;

        private string DeviceId => deviceId ?? (deviceId = GetBFEnvironment(CurrentUserContext).GetDeviceIdForDesktop());
        private MfaType mfaType = MfaType.UseRegistered;

        /// <summary>
        /// The code is checked by the caller. target is where the code went or, when
        /// CreateSecureAccessCode, the set-up key for the authenticator app; alternateInUse tells
        /// that the alternate method was already asked for.
        /// </summary>
        public MfaDialog(bool CreateSecureAccessCode, string deviceId, Guid contactId, string target, bool alternateInUse)
        {
            this.deviceId = deviceId;
            Build(CreateSecureAccessCode ? "Add this key to your authenticator app, then enter the code it shows:"
                : alternateInUse ? "Enter the code that was sent to you:" : "Enter the code from your authenticator app:",
                CreateSecureAccessCode ? target : null, true);
        }

        /// <summary>Checks the code of user, the signed-in user.</summary>
        public MfaDialog(ApplicationUserContext userContext, DOContactBase user, bool allowRememberDevice) : base(userContext, null)
        {
            verify = true;
            Build("Enter the code from your authenticator app:", null, allowRememberDevice);
        }

        public string ReturnValueCode { get; private set; } = string.Empty;

        public bool ReturnValueRememberDevice { get; private set; }

        private void Build(string prompt, string key, bool allowRememberDevice)
        {
            Text = "Verification Code";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(380, 180);
            int top = 12;
            Controls.Add(new Label { Text = prompt, Location = new Point(12, top), Size = new Size(356, 34) });
            top += 38;
            if (!string.IsNullOrEmpty(key))
            {
                Controls.Add(new TextBox { Text = key, ReadOnly = true, Location = new Point(12, top), Width = 356 });
                top += 30;
            }
            txtCode.Location = new Point(12, top);
            txtCode.Width = 160;
            Controls.Add(txtCode);
            chkRemember.Location = new Point(190, top + 2);
            chkRemember.Visible = allowRememberDevice;
            Controls.Add(chkRemember);
            ClientSize = new Size(380, top + 72);
            var alternate = new Button { Text = "Send by e-mail", Location = new Point(12, top + 36), Size = new Size(110, 26) };
            alternate.Click += Alternate_Click;
            var ok = new Button { Text = "OK", Location = new Point(210, top + 36), Size = new Size(75, 26) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(293, top + 36), Size = new Size(75, 26) };
            Controls.Add(alternate);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void Alternate_Click(object sender, EventArgs e)
        {
            if (!verify)
            {
                DialogResult = DialogResult.Retry;
                return;
            }
            try
            {
                GetBFElbelioAPI(CurrentUserContext).RequestEmailOtp(DeviceId);
                mfaType = MfaType.Email;
            }
            catch (Exception exception)
            {
                ShowMessage(exception);
            }
        }

        protected override void OnFormAccept()
        {
            ReturnValueCode = txtCode.Text.Trim();
            ReturnValueRememberDevice = chkRemember.Visible && chkRemember.Checked;
            if (verify)
            {
                try
                {
                    if (!GetBFCompany(CurrentUserContext).VerifyMfaCode(ReturnValueCode, ReturnValueRememberDevice, DeviceId, mfaType))
                    {
                        ShowMessage(Text, "The code is not valid.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception exception)
                {
                    ShowMessage(exception);
                    return;
                }
            }
            base.OnFormAccept();
        }
    }
}
