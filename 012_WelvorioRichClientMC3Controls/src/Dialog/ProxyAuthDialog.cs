/*
 * Asks for a proxy user name and password and, on accept, saves them to the client settings and
 * applies them to the process's default proxy. The user name field is filled from the stored
 * setting. The password field is not filled, so the password must be typed each time the dialog
 * opens. The rows are laid out by AddRow at fixed positions.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.AppConfig;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Asks for the proxy server's account when it demands authentication. OK stores the account in
    /// the client settings (SecurityDialog.SetProxy reads it back at sign-in) and sets it on the
    /// default proxy, so the retried request passes.
    /// </summary>
    public class ProxyAuthDialog : AppFormBase
    {
        private readonly TextBox txtUsername = new TextBox();
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true };

        public ProxyAuthDialog(ApplicationUserContext userContext) : base(userContext, null)
        {
            Text = "Proxy Authentication";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            ClientSize = new Size(340, 130);
            txtUsername.Text = ClientAppSettings.GetProxyUsername();
            AddRow("Username", txtUsername, 12);
            AddRow("Password", txtPassword, 44);
            var ok = new Button { Text = "OK", Location = new Point(170, 90), Size = new Size(75, 26) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(253, 90), Size = new Size(75, 26) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Labels sit 3 px lower than their inputs so the text lines up. Inputs span x 100 to 328,
        /// which matches the Cancel button's right edge (253 + 75).
        /// </summary>
        private void AddRow(string caption, Control input, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            input.Location = new Point(100, top);
            input.Width = 228;
            Controls.Add(input);
        }

        /// <summary>
        /// The user name is trimmed before it is stored and used, but the password is kept exactly
        /// as typed, including spaces.
        /// </summary>
        protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
        {
            ClientAppSettings.SetProxyUsername(txtUsername.Text.Trim());
            ClientAppSettings.SetProxyPassword(txtPassword.Text);
            // The system-configured proxy gets the new credentials and becomes
            // WebRequest.DefaultWebProxy. Later requests in this process that set no proxy of
            // their own then authenticate with it.
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = new NetworkCredential(txtUsername.Text.Trim(), txtPassword.Text);
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
