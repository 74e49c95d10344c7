using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.WebViews
{
    /// <summary>
    /// Hosts the dealer portal web app (TabDealerzone). The browser is set up on the first bind,
    /// with the user's own profile folder; each bind then opens the address given as the command,
    /// or else the portal's default address from the Dealerzone extension setting.
    /// </summary>
    public class PWAWebView : AppViewBase
    {
        private BasWebView2 webView;
        private bool webViewInitialized;

        public PWAWebView()
        {
            InitializeComponent();
        }

        public override void Bind(DOBase doBase)
        {
            Bind(doBase, null);
        }

        public override void Bind(DOBase doBase, string command)
        {
            Task bind = BindAsync(doBase, command);
        }

        public override Task BindAsync(DOBase doBase)
        {
            return BindAsync(doBase, null);
        }

        public override async Task BindAsync(DOBase doBase, string command)
        {
            if (!webViewInitialized)
            {
                Cursor.Current = Cursors.WaitCursor;
                await webView.InitializeAsync(new BFEnvironment(CurrentUserContext).GetUserWebviewPath());
                webViewInitialized = true;
            }

            Uri address;
            if (Uri.TryCreate(command, UriKind.Absolute, out address)
                || Uri.TryCreate(GetBFInterface(CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.SelDealerzoneDefaultUrl).Param1Val, UriKind.Absolute, out address))
            {
                webView.Source = address;
            }
        }

        private void InitializeComponent()
        {
            webView = new BasWebView2();
            SuspendLayout();
            // 
            // webView
            // 
            webView.Dock = DockStyle.Fill;
            webView.Location = new System.Drawing.Point(0, 0);
            webView.Name = "webView";
            webView.Size = new System.Drawing.Size(892, 400);
            webView.TabIndex = 0;
            // 
            // PWAWebView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(webView);
            Name = "PWAWebView";
            Size = new System.Drawing.Size(892, 400);
            ResumeLayout(false);
        }
    }
}
