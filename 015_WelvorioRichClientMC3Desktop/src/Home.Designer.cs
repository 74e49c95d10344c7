using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Home's layout: the banner (logo or company name, licence, the user, restart and exit labels
    /// and the sponsor picture) on top, the tab strip on the left, the tab content filling the
    /// rest, and the status strip at the bottom. Written from the members Home's other parts use.
    /// </summary>
    public partial class Home
    {
        private Label afn;
        private Label afo;
        private PictureBox akt;
        private ToolStrip aed;
        private ToolStrip aeg;
        private DOLookupExternal adv;
        private DOBaseCollection adw;
        private readonly object adx = new object();
        private System.Threading.Timer adz;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBanner = new Panel();
            this.panelBannerLogo = new PictureBox();
            this.bannerLabelName = new AppLabel();
            this.bannerLabelLicence = new AppLabel();
            this.panelBannerEngineer = new Panel();
            this.bannerLabelEngineer = new Label();
            this.afo = new Label();
            this.afn = new Label();
            this.akt = new PictureBox();
            this.mainTabHeaderPanel = new TabHeaderStrip();
            this.panelContent = new Panel();
            this.mainStatusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.panelBanner.SuspendLayout();
            this.panelBannerEngineer.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // panelBanner
            //
            this.panelBanner.Controls.Add(this.bannerLabelName);
            this.panelBanner.Controls.Add(this.bannerLabelLicence);
            this.panelBanner.Controls.Add(this.akt);
            this.panelBanner.Controls.Add(this.panelBannerEngineer);
            this.panelBanner.Controls.Add(this.panelBannerLogo);
            this.panelBanner.Dock = DockStyle.Top;
            this.panelBanner.Name = "panelBanner";
            this.panelBanner.Size = new Size(1024, 60);
            //
            // panelBannerLogo
            //
            this.panelBannerLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.panelBannerLogo.Dock = DockStyle.Left;
            this.panelBannerLogo.Name = "panelBannerLogo";
            this.panelBannerLogo.Size = new Size(240, 60);
            this.panelBannerLogo.TabStop = false;
            //
            // bannerLabelName
            //
            this.bannerLabelName.Dock = DockStyle.Fill;
            this.bannerLabelName.Name = "bannerLabelName";
            this.bannerLabelName.TextAlign = ContentAlignment.MiddleLeft;
            //
            // bannerLabelLicence
            //
            this.bannerLabelLicence.Dock = DockStyle.Right;
            this.bannerLabelLicence.Name = "bannerLabelLicence";
            this.bannerLabelLicence.Size = new Size(220, 60);
            this.bannerLabelLicence.TextAlign = ContentAlignment.MiddleRight;
            //
            // akt
            //
            this.akt.Cursor = Cursors.Hand;
            this.akt.Dock = DockStyle.Right;
            this.akt.Name = "pbxAdvert";
            this.akt.Size = new Size(234, 60);
            this.akt.SizeMode = PictureBoxSizeMode.Zoom;
            this.akt.TabStop = false;
            this.akt.Click += new System.EventHandler(this.pbxAdvert_Click);
            //
            // panelBannerEngineer
            //
            this.panelBannerEngineer.Controls.Add(this.bannerLabelEngineer);
            this.panelBannerEngineer.Controls.Add(this.afo);
            this.panelBannerEngineer.Controls.Add(this.afn);
            this.panelBannerEngineer.Dock = DockStyle.Right;
            this.panelBannerEngineer.Name = "panelBannerEngineer";
            this.panelBannerEngineer.Size = new Size(160, 60);
            //
            // bannerLabelEngineer
            //
            this.bannerLabelEngineer.Dock = DockStyle.Top;
            this.bannerLabelEngineer.Name = "UserLabel";
            this.bannerLabelEngineer.Size = new Size(160, 20);
            this.bannerLabelEngineer.TextAlign = ContentAlignment.MiddleLeft;
            this.bannerLabelEngineer.Click += new System.EventHandler(this.UserLabel_Click);
            this.bannerLabelEngineer.MouseEnter += new System.EventHandler(this.UserLabel_MouseEnter);
            this.bannerLabelEngineer.MouseLeave += new System.EventHandler(this.UserLabel_MouseLeave);
            //
            // afo
            //
            this.afo.Dock = DockStyle.Bottom;
            this.afo.Name = "RestartLabel";
            this.afo.Size = new Size(160, 20);
            this.afo.Text = "Restart";
            this.afo.Click += new System.EventHandler(this.RestartLabel_Click);
            this.afo.MouseEnter += new System.EventHandler(this.RestartLabel_MouseEnter);
            this.afo.MouseLeave += new System.EventHandler(this.RestartLabel_MouseLeave);
            //
            // afn
            //
            this.afn.Dock = DockStyle.Bottom;
            this.afn.Name = "ExitLabel";
            this.afn.Size = new Size(160, 20);
            this.afn.Text = "Exit";
            this.afn.Click += new System.EventHandler(this.ExitLabel_Click);
            this.afn.MouseEnter += new System.EventHandler(this.ExitLabel_MouseEnter);
            this.afn.MouseLeave += new System.EventHandler(this.ExitLabel_MouseLeave);
            //
            // mainTabHeaderPanel
            //
            this.mainTabHeaderPanel.Dock = DockStyle.Left;
            this.mainTabHeaderPanel.Name = "mainTabHeaderPanel";
            this.mainTabHeaderPanel.TabChanging += new TabChangingEventHandler(this.Home_ActiveTabChanging);
            this.mainTabHeaderPanel.TabChanged += new TabChangedEventHandler((sender, e) => this.HomeTabInitialize(e));
            this.mainTabHeaderPanel.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.InvokeCommand);
            //
            // panelContent
            //
            this.panelContent.Dock = DockStyle.Fill;
            this.panelContent.Name = "panelContent";
            //
            // mainStatusStrip
            //
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.mainStatusStrip.Name = "mainStatusStrip";
            //
            // toolStripStatusLabel
            //
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // Home
            //
            this.ClientSize = new Size(1024, 740);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.mainTabHeaderPanel);
            this.Controls.Add(this.panelBanner);
            this.Controls.Add(this.mainStatusStrip);
            this.Name = "Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Home_Load);
            this.panelBanner.ResumeLayout(false);
            this.panelBannerEngineer.ResumeLayout(false);
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
