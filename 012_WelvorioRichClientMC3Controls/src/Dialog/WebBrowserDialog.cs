using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Shows an HTML text (an email body, an activity description) as a web page, under the given
    /// caption.
    /// </summary>
    public class WebBrowserDialog : AppFormBase
    {
        private readonly WebBrowser browser = new WebBrowser { Dock = DockStyle.Fill, AllowNavigation = false, IsWebBrowserContextMenuEnabled = false };

        public WebBrowserDialog(ApplicationUserContext userContext, string caption, string html) : base(userContext, null)
        {
            Text = caption;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(browser);
            browser.DocumentText = html ?? string.Empty;
        }
    }
}
