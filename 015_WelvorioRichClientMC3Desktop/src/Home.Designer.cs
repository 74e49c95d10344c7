using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Home's layout: the banner (logo or company name, licence, the user, restart and exit labels
    /// and the sponsor picture) on top, below it the two tool strips of the administration
    /// commands (each button wired to its handler in Home.EventHandlers), the tab strip on the left, the tab
    /// content filling the rest, and the status strip at the bottom. Written from the members Home's
    /// other parts use.
    /// </summary>
    public partial class Home
    {
        private Label afn;
        private Label afo;
        private PictureBox akt;
        private ToolStrip aed;
        private ToolStrip aeg;
        private ToolStripButton ptsb_AddDealerGroup;
        private ToolStripButton ptsb_AddUser;
        private ToolStripButton ptsb_AddCountry;
        private ToolStripButton ptsb_AddExternalLookup;
        private ToolStripButton ptb_AddCurrency;
        private ToolStripButton ptb_AddVehicleTemplate;
        private ToolStripButton ptb_AddReport;
        private ToolStripButton ptsb_OpenPartsInbox;
        private ToolStripButton ptb_Configuration;
        private ToolStripButton ptb_CurrencyExchangeRates;
        private ToolStripButton ptb_ManageContactAssignments;
        private ToolStripButton ptb_ManageVehicleAssignments;
        private ToolStripButton ptb_LookupsSale;
        private ToolStripDropDownButton db_LookupsLead;
        private ToolStripButton ptb_ManageExtensions;
        private ToolStripButton ptb_About;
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
            this.aed = new ToolStrip();
            this.aeg = new ToolStrip();
            this.ptsb_AddDealerGroup = new ToolStripButton();
            this.ptsb_AddUser = new ToolStripButton();
            this.ptsb_AddCountry = new ToolStripButton();
            this.ptsb_AddExternalLookup = new ToolStripButton();
            this.ptb_AddCurrency = new ToolStripButton();
            this.ptb_AddVehicleTemplate = new ToolStripButton();
            this.ptb_AddReport = new ToolStripButton();
            this.ptsb_OpenPartsInbox = new ToolStripButton();
            this.ptb_Configuration = new ToolStripButton();
            this.ptb_CurrencyExchangeRates = new ToolStripButton();
            this.ptb_ManageContactAssignments = new ToolStripButton();
            this.ptb_ManageVehicleAssignments = new ToolStripButton();
            this.ptb_LookupsSale = new ToolStripButton();
            this.db_LookupsLead = new ToolStripDropDownButton();
            this.ptb_ManageExtensions = new ToolStripButton();
            this.ptb_About = new ToolStripButton();
            this.mainTabHeaderPanel = new TabHeaderStrip();
            this.panelContent = new Panel();
            this.mainStatusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.panelBanner.SuspendLayout();
            this.panelBannerEngineer.SuspendLayout();
            this.aed.SuspendLayout();
            this.aeg.SuspendLayout();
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
            // aed: the add wizards and the parts inbox
            //
            this.aed.Items.AddRange(new ToolStripItem[] { this.ptsb_AddDealerGroup, this.ptsb_AddUser, this.ptsb_AddCountry, this.ptsb_AddExternalLookup, this.ptb_AddCurrency, this.ptb_AddVehicleTemplate, this.ptb_AddReport, this.ptsb_OpenPartsInbox });
            this.aed.Name = "aed";
            //
            // ptsb_AddDealerGroup
            //
            this.ptsb_AddDealerGroup.Name = "ptsb_AddDealerGroup";
            this.ptsb_AddDealerGroup.Text = "Add Dealer Group";
            this.ptsb_AddDealerGroup.Click += new System.EventHandler(this.ptsb_AddDealerGroup_Click);
            //
            // ptsb_AddUser
            //
            this.ptsb_AddUser.Name = "ptsb_AddUser";
            this.ptsb_AddUser.Text = "Add User";
            this.ptsb_AddUser.Click += new System.EventHandler(this.ptsb_AddUser_Click);
            //
            // ptsb_AddCountry
            //
            this.ptsb_AddCountry.Name = "ptsb_AddCountry";
            this.ptsb_AddCountry.Text = "Add Country";
            this.ptsb_AddCountry.Click += new System.EventHandler(this.ptsb_AddCountry_Click);
            //
            // ptsb_AddExternalLookup
            //
            this.ptsb_AddExternalLookup.Name = "ptsb_AddExternalLookup";
            this.ptsb_AddExternalLookup.Text = "Add External Lookup";
            this.ptsb_AddExternalLookup.Click += new System.EventHandler(this.ptsb_AddExternalLookup_Click);
            //
            // ptb_AddCurrency
            //
            this.ptb_AddCurrency.Name = "ptb_AddCurrency";
            this.ptb_AddCurrency.Text = "Add Currency";
            this.ptb_AddCurrency.Click += new System.EventHandler(this.ptb_AddCurrency_Click);
            //
            // ptb_AddVehicleTemplate
            //
            this.ptb_AddVehicleTemplate.Name = "ptb_AddVehicleTemplate";
            this.ptb_AddVehicleTemplate.Text = "Add Vehicle Template";
            this.ptb_AddVehicleTemplate.Click += new System.EventHandler(this.ptb_AddVehicleTemplate_Click);
            //
            // ptb_AddReport
            //
            this.ptb_AddReport.Name = "ptb_AddReport";
            this.ptb_AddReport.Text = "Add Report";
            this.ptb_AddReport.Click += new System.EventHandler(this.ptb_AddReport_Click);
            //
            // ptsb_OpenPartsInbox
            //
            this.ptsb_OpenPartsInbox.Name = "ptsb_OpenPartsInbox";
            this.ptsb_OpenPartsInbox.Text = "Open Parts Inbox";
            this.ptsb_OpenPartsInbox.Click += new System.EventHandler(this.ptsb_OpenPartsInbox_Click);
            //
            // aeg: configuration, lookups, assignments, extensions and about
            //
            this.aeg.Items.AddRange(new ToolStripItem[] { this.ptb_Configuration, this.ptb_CurrencyExchangeRates, this.ptb_ManageContactAssignments, this.ptb_ManageVehicleAssignments, this.ptb_LookupsSale, this.db_LookupsLead, this.ptb_ManageExtensions, this.ptb_About });
            this.aeg.Name = "aeg";
            //
            // ptb_Configuration
            //
            this.ptb_Configuration.Name = "ptb_Configuration";
            this.ptb_Configuration.Text = "Configuration";
            this.ptb_Configuration.Click += new System.EventHandler(this.ptb_Configuration_Click);
            //
            // ptb_CurrencyExchangeRates
            //
            this.ptb_CurrencyExchangeRates.Name = "ptb_CurrencyExchangeRates";
            this.ptb_CurrencyExchangeRates.Text = "Currency Exchange Rates";
            this.ptb_CurrencyExchangeRates.Click += new System.EventHandler(this.ptb_CurrencyExchangeRates_Click);
            //
            // ptb_ManageContactAssignments
            //
            this.ptb_ManageContactAssignments.Name = "ptb_ManageContactAssignments";
            this.ptb_ManageContactAssignments.Text = "Manage Contact Assignments";
            this.ptb_ManageContactAssignments.Click += new System.EventHandler(this.ptb_ManageContactAssignments_Click);
            //
            // ptb_ManageVehicleAssignments
            //
            this.ptb_ManageVehicleAssignments.Name = "ptb_ManageVehicleAssignments";
            this.ptb_ManageVehicleAssignments.Text = "Manage Vehicle Assignments";
            this.ptb_ManageVehicleAssignments.Click += new System.EventHandler(this.ptb_ManageVehicleAssignments_Click);
            //
            // ptb_LookupsSale
            //
            this.ptb_LookupsSale.Name = "ptb_LookupsSale";
            this.ptb_LookupsSale.Text = "Sale Lookups";
            this.ptb_LookupsSale.Click += new System.EventHandler(this.ptb_LookupsSale_Click);
            //
            // db_LookupsLead
            //
            this.db_LookupsLead.Name = "db_LookupsLead";
            this.db_LookupsLead.Text = "Lead Lookups";
            this.db_LookupsLead.Click += new System.EventHandler(this.db_LookupsLead_Click);
            //
            // ptb_ManageExtensions
            //
            this.ptb_ManageExtensions.Name = "ptb_ManageExtensions";
            this.ptb_ManageExtensions.Text = "Manage Extensions";
            this.ptb_ManageExtensions.Click += new System.EventHandler(this.ptb_ManageExtensions_Click);
            //
            // ptb_About
            //
            this.ptb_About.Name = "ptb_About";
            this.ptb_About.Text = "About";
            this.ptb_About.Click += new System.EventHandler(this.ptb_About_Click);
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
            this.Controls.Add(this.aeg);
            this.Controls.Add(this.aed);
            this.Controls.Add(this.panelBanner);
            this.Controls.Add(this.mainStatusStrip);
            this.Name = "Home";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Home_Load);
            this.panelBanner.ResumeLayout(false);
            this.panelBannerEngineer.ResumeLayout(false);
            this.aed.ResumeLayout(false);
            this.aed.PerformLayout();
            this.aeg.ResumeLayout(false);
            this.aeg.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
