using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop
{
    public partial class Home : AppFormBase
    {
        private int mBannerLogoWidth;
        private AppViewBase mDataView;
        private IButtonControl mDefaultButton;
        /// <summary>
        /// 60000 ms, so one minute.
        /// </summary>
        private int mInitialNotifyInterval = 60000;
        /// <summary>
        /// 900000 ms, so fifteen minutes.
        /// </summary>
        private int mMainNotifyInterval = 900000;
        private System.Threading.Timer mTimer;
        private DOLookupExternal mAdvertLookup = null;
        private DOBaseCollection mAdvertLookups = null;
        /// <summary>
        /// Thirty minutes.
        /// </summary>
        private TimeSpan mTimeout = TimeSpan.FromMinutes(30);
        private System.Threading.Timer mTimeoutTimer;
        private System.Threading.Timer mSessionTimer;

        private IContainer components;
        private StatusStrip mainStatusStrip;
        private MenuStrip mainMenuStrip;
        private Panel panelToolbar;
        private ToolStrip mainToolStrip;
        private AppPanel appPanelBanner;
        private Panel panelBanner;
        private Panel panelContent;
        private TabHeaderStrip mainTabHeaderPanel;
        private AppPanel appPanelMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem operatorsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem employeesToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem vehicleEstimatorToolStripMenuItem;
        private ToolStripMenuItem trailerEstimatorToolStripMenuItem;
        private ToolStripMenuItem testsToolStripMenuItem;
        private ToolStripMenuItem saveSettingsToolStripMenuItem;
        private ToolStripMenuItem loadSettingsToolStripMenuItem;
        private ToolStripMenuItem utilitiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private Panel panel1;
        private AppLabel appLabel1;
        private Panel panel2;
        private AppLabel bannerLabelName;
        private Panel panel3;
        private Panel panelBannerEngineer;
        private Panel panel4;
        private Label bannerLabelEngineer;
        private Panel panel5;
        private Label label1;
        private Label label2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonAddTrailer;
        private ToolStripSplitButton toolStripSplitButtonAddAsset;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem operatorCertificatesToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem addTrailerToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItemAddVehicle;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem addVehicleToolStripMenuItem;
        private ToolStripMenuItem addVehicleToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem downloadMileageToolStripMenuItem;
        private ToolStripMenuItem downloadMileageToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem downloadMileageToolStripMenuItem2;
        private ToolStripMenuItem downloadMileageToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem alertsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSplitButton toolStripSplitButton1;
        private ToolStripMenuItem inspectionsChartToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem trailersToolStripMenuItem;
        private ToolStripMenuItem trailersToolStripMenuItem1;
        private ToolStripMenuItem synchroniseToolStripMenuItem;
        private ToolStripMenuItem inspectionsChartToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem chartToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripDropDownButton maintenanceToolStripDropDownButton;
        private ToolStripMenuItem calendarToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem editingToolStripMenuItem;
        private ToolStripMenuItem scheduleWorkshopToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem inspectionsChartToolStripMenuItem2;
        private ToolStripButton toolStripButtonInspectionsChart;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem advertisementsToolStripMenuItem;
        private PictureBox panelBannerLogo;
        private ToolStripMenuItem maintenanceToolStripMenuItem;
        private ToolStripMenuItem maintenanceToolStripMenuItem1;
        private ToolStripMenuItem maintenanceToolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem maintenanceToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem maintenanceToolStripMenuItem4;
        private ToolStripMenuItem maintenanceToolStripMenuItem5;
        private ToolStripMenuItem diagramsToolStripMenuItem;
        private AppLabel bannerLabelLicence;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem calendarToolStripMenuItem1;
        private ToolStripMenuItem scheduleWorkshopToolStripMenuItem1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem registerToolStripMenuItem;
        private ToolStripMenuItem manageTasksToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem1;
        private ToolStripMenuItem manageTasksToolStripMenuItem1;
        private ToolStripMenuItem addVehicleToolStripMenuItem2;
        private ToolStripMenuItem manageJobsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem manageJobsToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripMenuItem manageSchedulesToolStripMenuItem;
        private ToolStripMenuItem addVehicleToolStripMenuItem3;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripMenuItem trailerCostEstimatorToolStripMenuItem;
        private ToolStripMenuItem trailersToolStripMenuItem2;
        private ToolStripMenuItem vehicleRegisterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem vehicleRegisterToolStripMenuItem1;
        private ToolStripMenuItem viewInspectionsToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem2;
        private ToolStripMenuItem registerToolStripMenuItem3;
        private ToolStripMenuItem vehicleRegisterToolStripMenuItem2;
        private ToolStripMenuItem registerToolStripMenuItem4;
        private ToolStripMenuItem viewDefectsToolStripMenuItem;
        private ToolStripMenuItem trailersToolStripMenuItem3;
        private ToolStripMenuItem purchaseInvoicesToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem financeJournalsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripMenuItem manageProductsToolStripMenuItem;
        private ToolStripMenuItem accountsSettingsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem calendarToolStripMenuItem2;
        private ToolStripMenuItem calendarToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripMenuItem manageProvidersToolStripMenuItem;
        private ToolStripMenuItem paymentsToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripMenuItem salesInvoicesToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator28;
        private BasToolStripTextBox toolStripTextBoxSearch;
        private ToolStripButton toolStripButtonSearch;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripMenuItem addVehicleToolStripMenuItem4;
        private ToolStripButton toolStripButtonAnalysis;
        private ToolStripMenuItem analysisReportsToolStripMenuItem;
        private ToolStripMenuItem viewJobReportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator29;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem addVehicleToolStripMenuItem5;
        private ToolStripMenuItem addVehicleToolStripMenuItem6;
        private ToolStripMenuItem registerToolStripMenuItem6;
        private ToolStripMenuItem registerToolStripMenuItem7;
        private ToolStripMenuItem registerToolStripMenuItem8;
        private ToolStripMenuItem weighScalesToolStripMenuItem;
        private ToolStripMenuItem costEstimatorToolStripMenuItem;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem9;
        private ToolStripMenuItem registerToolStripMenuItem10;
        private ToolStripMenuItem registerToolStripMenuItem11;
        private Panel panel6;
        private PictureBox pictureBox1;
        private Panel panel7;
        private Panel panel8;
        private AppLabel appLabel2;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripSeparator toolStripSeparator30;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private ToolStripMenuItem toolStripMenuItem22;

        /// <summary>
        /// Parameterless constructor with no user context. It never reads the licence, so no Lite
        /// hiding or app initialisation happens here.
        /// </summary>
        public Home()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the main window for a signed-in user. Lite items are hidden before
        /// InitializeComponentApp and HideControls run.
        /// </summary>
        public Home(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            // Capture the logo panel's designer width once, before any binding. BindFormData later
            // shrinks the panel to the thumbnail's width, so reading panelBannerLogo.Width on a
            // second bind would give a smaller and smaller bound.
            BannerLogoWidth = panelBannerLogo.Width;

            // Hide the features not available in the Lite edition
            if (this.CachedLicense.ElbelioEdition == ElbelioEditionEnum.Lite)
            {
                this.trailersToolStripMenuItem2.Visible = false;
                this.trailersToolStripMenuItem.Visible = false;
                this.trailersToolStripMenuItem3.Visible = false;
                this.addTrailerToolStripMenuItem.Visible = false;
                this.vehicleRegisterToolStripMenuItem2.Visible = false;
                this.registerToolStripMenuItem1.Visible = false;
                this.toolStripSeparator18.Visible = false;
                this.calendarToolStripMenuItem1.Visible = false;
                this.calendarToolStripMenuItem3.Visible = false;
                this.toolStripSeparator24.Visible = false;
                this.maintenanceToolStripMenuItem.Visible = false;
                this.toolStripSeparator15.Visible = false;
                this.toolStripSeparator16.Visible = false;
                this.maintenanceToolStripMenuItem4.Visible = false;
                this.maintenanceToolStripMenuItem5.Visible = false;
                this.trailerCostEstimatorToolStripMenuItem.Visible = false;
                this.toolStripSeparator20.Visible = false;
                this.registerToolStripMenuItem2.Visible = false;
                this.viewInspectionsToolStripMenuItem.Visible = false;
                this.registerToolStripMenuItem3.Visible = false;
                this.viewDefectsToolStripMenuItem.Visible = false;
                this.vehicleRegisterToolStripMenuItem1.Visible = false;
                this.registerToolStripMenuItem4.Visible = false;
                this.toolStripSeparator6.Visible = false;
                this.toolStripButtonAddTrailer.Visible = false;
                this.vehicleRegisterToolStripMenuItem.Visible = false;
                this.registerToolStripMenuItem.Visible = false;
                this.toolStripSeparator19.Visible = false;
                this.toolStripSeparator9.Visible = false;
                this.trailersToolStripMenuItem1.Visible = false;
                this.calendarToolStripMenuItem.Visible = false;
                this.calendarToolStripMenuItem2.Visible = false;
                this.toolStripSeparator25.Visible = false;
            }

            InitializeComponentApp();
            HideControls();
        }

        #region Properties

        /// <summary>
        /// Upper width bound for the banner logo thumbnail. It keeps the designer width of
        /// panelBannerLogo.
        /// </summary>
        private int BannerLogoWidth
        {
            get { return mBannerLogoWidth; }

            set { mBannerLogoWidth = value; }
        }

        #endregion Properties

        protected override string GetFormCaption(DOBase dataObject)
        {
            return (string.Format(ApplicationConstants.TITLE_HOME, ApplicationConstants.PRODUCT_NAME, CurrentUserContext.OwnerCompany.Name));
        }

        /// <summary>
        /// Closing the home window ends the whole application. Passing e lets Application.Exit
        /// cancel the close if another open form refuses to close.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Application.Exit(e);
        }

        /// <summary>
        /// Binds the banner, rebuilds the template entries of the add-asset menu, and sets menu
        /// enabled states from security rights and the licence. It can be run again because the
        /// template entries are removed before they are re-added.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            DOConfigGeneral lConfigCompany = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

            // Both add-vehicle entries use the icon of the company's default vehicle class.
            this.toolStripSplitButtonAddAsset.Image = (Image)this.GetVehicleBitmap(lConfigCompany.DefaultVehicleClass);
            this.toolStripMenuItemAddVehicle.Image = (Image)this.GetVehicleBitmap(lConfigCompany.DefaultVehicleClass);

            Bitmap lBitmap = this.CurrentUserContext.OwnerCompany.LogoBitmap;

            if (lBitmap != null)
            {
                // Scales the logo to fit within the original logo width and the current panel
                // height.
                Bitmap lBitmap2 = new ImageHelper().CreateThumbnail(lBitmap, new Size(this.BannerLogoWidth, this.panelBannerLogo.Height));

                this.bannerLabelName.Visible = false;
                // Width follows the thumbnail so the banner does not leave blank space beside a
                // narrow logo. The height stays unchanged.
                this.panelBannerLogo.Size = new Size(lBitmap2.Width, this.panelBannerLogo.Height);
                this.panelBannerLogo.BackgroundImage = (Image)lBitmap2;
                this.panelBannerLogo.Visible = true;
            }
            else
            {
                // Without a logo, the company's legal reference is shown as text instead. Logo and
                // name are never both visible after this branch.
                panelBannerLogo.Visible = false;
                this.bannerLabelName.Font = GetFont(FontStyle.Regular, 2f);
                this.bannerLabelName.Caption = this.GetCaption(this.CurrentUserContext.OwnerCompany.LegalReference);
                this.bannerLabelName.Visible = true;
            }

            this.bannerLabelEngineer.Text = this.GetCaption(this.CurrentUserContext.OwnerContact.Caption);

            using (Graphics lGraphics = this.CreateGraphics())
            {
                // Measures the raw contact caption in the label's font. The label itself shows the
                // GetCaption form of it.
                SizeF lSize = lGraphics.MeasureString(this.CurrentUserContext.OwnerContact.Caption, this.bannerLabelEngineer.Font);

                // Adds 36 pixels of padding to the measured text. For example, a caption measuring
                // 120.6 pixels gives a panel width of 156.
                this.panelBannerEngineer.Width = (int)lSize.Width + 36;
            }

            DOLicense lOwnerLicence = GetBFLicensing(CurrentUserContext).SelectLicence();

            // The licence caption is shown in bold at the size step given here. The company name
            // above uses a regular font.
            bannerLabelLicence.Font = GetFont(FontStyle.Bold, 1f);
            this.bannerLabelLicence.Caption = ((DOBase)lOwnerLicence).Caption;

            this.mainTabHeaderPanel.Bind(dataObject);

            // Walks backwards because RemoveAt shifts later items down, so a forward walk would
            // skip some. Only AppMenuItem and AppMenuSeparator entries are removed, so
            // designer-made items stay. Template entries from an earlier bind are cleared here and
            // not duplicated.
            for (int i = this.toolStripSplitButtonAddAsset.DropDownItems.Count - 1; i >= 0; i--)
            {
                ToolStripMenuItem lMenuItem = this.toolStripSplitButtonAddAsset.DropDownItems[i] as AppMenuItem;
                ToolStripSeparator lMenuItemSeparator = this.toolStripSplitButtonAddAsset.DropDownItems[i] as AppMenuSeparator;

                if (lMenuItem != null || lMenuItemSeparator != null)
                    this.toolStripSplitButtonAddAsset.DropDownItems.RemoveAt(i);
            }

            // Template entries start at position 7 of the drop-down. At least seven items must
            // remain after the cleanup above, or Insert throws ArgumentOutOfRangeException.
            int lMenuIndex = 7;

            DOBaseCollection lVehicleTemplates = this.GetBFVehicle(CurrentUserContext).SelectVehicleTemplates(false, true);

            // With no templates, neither a separator nor any template entry is added.
            if (lVehicleTemplates.Count > 0)
            {
                // Post-increment puts the separator at 7 and the first template at 8.
                this.toolStripSplitButtonAddAsset.DropDownItems.Insert(lMenuIndex++,
                    new AppMenuSeparator());

                foreach (DOVehicleTemplate lVehicleTemplate in lVehicleTemplates)
                {
                    // The item identifier is VEHICLE_TEMPLATE followed by the template id. All
                    // template entries share one click handler.
                    AppMenuItem lMenuItem = new AppMenuItem(lVehicleTemplate.MenuCaption,
                        ApplicationConstants.VEHICLE_TEMPLATE + lVehicleTemplate.VehicleTemplateId.ToString());

                    // Template entries are still listed without the add right, but they are
                    // disabled.
                    lMenuItem.Enabled = this.HasSecurityRight(SecurityRight.VehiclesAdd);
                    lMenuItem.Click += new EventHandler(AddVehicleTemplateMenuOption_Click);

                    this.toolStripSplitButtonAddAsset.DropDownItems.Insert(lMenuIndex++,
                        lMenuItem);
                }
            }

            this.manageSchedulesToolStripMenuItem.Enabled = this.HasSecurityRight(SecurityRight.SchedulesManage);

            this.paymentsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsReceivableReceive);

            this.manageProvidersToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsManageProviders);

            // Purchase invoices need both the Enhanced accounting edition on the licence and the
            // user's right. Either one missing disables the item.
            this.purchaseInvoicesToolStripMenuItem.Enabled =
                (lOwnerLicence.AccountingEdition == AccountingEditionEnum.Enhanced) &&
                this.HasSecurityRight(SecurityRight.AccountsPurchasesInvoices);

            this.financeJournalsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsManageJournals);

            this.manageProductsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsManageProducts);

            this.accountsSettingsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsSettings);

            this.salesInvoicesToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.AccountsSalesInvoices);

            this.exportToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesExport);
            this.operatorCertificatesToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesOperatorCertificate);
            this.saveSettingsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.SystemSaveSettings);
            this.loadSettingsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.SystemLoadSettings);
            this.importToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesImport);
            // All six maintenance items share one right. A Lite licence has already hidden some of
            // them, and enabling does not show them again.
            this.maintenanceToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.maintenanceToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.maintenanceToolStripMenuItem2.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.maintenanceToolStripMenuItem3.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.maintenanceToolStripMenuItem4.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.maintenanceToolStripMenuItem5.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesMaintenance);
            this.advertisementsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesAdvertisements);
            this.diagramsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesDiagrams);
            this.weighScalesToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesScales);

            this.operatorsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesOperators);
            this.employeesToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesEmployees);

            // One estimator right covers the vehicle, trailer and cost estimators.
            this.vehicleEstimatorToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesEstimator);
            this.trailerEstimatorToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesEstimator);
            this.costEstimatorToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesEstimator);
            this.trailerCostEstimatorToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesEstimator);
            this.testsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesTests);
            this.settingsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesSettings);
            this.deleteToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.UtilitiesDelete);
            this.editingToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.SystemEditing);
            this.historyToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.SystemHistory);

            this.addTrailerToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.TrailersAdd);
            this.vehicleRegisterToolStripMenuItem2.Enabled =
                this.HasSecurityRight(SecurityRight.RegisterVehicle);
            this.registerToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.RegisterView);
            this.manageTasksToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.MaintenanceTasks);
            this.manageJobsToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.MaintenanceJobs);
            this.inspectionsChartToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.ChartInspections);
            this.analysisReportsToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.ChartAnalysis);
            this.chartToolStripMenuItem.Enabled =
                this.HasSecurityRight(SecurityRight.Chart);
            this.inspectionsChartToolStripMenuItem2.Enabled =
                this.HasSecurityRight(SecurityRight.ChartInspections);
            this.calendarToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.MaintenanceViewCalendar);
            this.calendarToolStripMenuItem3.Enabled =
                this.HasSecurityRight(SecurityRight.MaintenanceViewCalendar);
            this.scheduleWorkshopToolStripMenuItem1.Enabled =
                this.HasSecurityRight(SecurityRight.MaintenanceViewScheduleWorkshop);

            // Called after every Enabled flag on the main menu strip above is set, so it sees
            // their final state. Any new menu-strip setting belongs before this call.
            this.ReviewToolStrip((ToolStrip)this.mainMenuStrip);

            // Each add-vehicle entry follows the same right as the template entries built above.
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem1,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem2,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem3,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem5,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem6,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.addVehicleToolStripMenuItem4,
                SecurityRight.VehiclesAdd);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem5,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.vehicleRegisterToolStripMenuItem1,
                SecurityRight.RegisterVehicle);
            this.SetMenuItemEnabled(
                this.viewDefectsToolStripMenuItem,
                SecurityRight.RegisterDefects);
            this.SetMenuItemEnabled(
                this.viewInspectionsToolStripMenuItem,
                SecurityRight.RegisterInspection);
            this.SetMenuItemEnabled(
                this.viewJobReportToolStripMenuItem,
                SecurityRight.RegisterJobReport);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem2,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem3,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem4,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem6,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem7,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem8,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem10,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem11,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem9,
                SecurityRight.RegisterView);

            this.SetMenuItemEnabled(
               this.downloadMileageToolStripMenuItem,
               SecurityRight.DownloadMileage);
            this.SetMenuItemEnabled(
               this.downloadMileageToolStripMenuItem1,
               SecurityRight.DownloadMileage);
            this.SetMenuItemEnabled(
               this.downloadMileageToolStripMenuItem2,
               SecurityRight.DownloadMileage);
            this.SetMenuItemEnabled(
               this.downloadMileageToolStripMenuItem3,
               SecurityRight.DownloadMileage);
            this.SetMenuItemEnabled(
                this.alertsToolStripMenuItem,
                SecurityRight.Alert);

            // The add-trailer toolbar button is gated by the trailer right. On Lite it is hidden
            // regardless.
            this.SetMenuItemEnabled(
                this.toolStripButtonAddTrailer,
                SecurityRight.TrailersAdd);
            this.SetMenuItemEnabled(
                this.vehicleRegisterToolStripMenuItem,
                SecurityRight.RegisterVehicle);
            this.SetMenuItemEnabled(
                this.registerToolStripMenuItem,
                SecurityRight.RegisterView);
            this.SetMenuItemEnabled(
                this.manageTasksToolStripMenuItem,
                SecurityRight.MaintenanceTasks);
            this.SetMenuItemEnabled(
                this.manageJobsToolStripMenuItem,
                SecurityRight.MaintenanceJobs);
            this.SetMenuItemEnabled(
                this.inspectionsChartToolStripMenuItem,
                SecurityRight.ChartInspections);
            this.SetMenuItemEnabled(
                this.toolStripButtonAnalysis,
                SecurityRight.ChartAnalysis);
            this.SetMenuItemEnabled(
                this.toolStripButtonInspectionsChart,
                SecurityRight.ChartInspections);
            this.SetMenuItemEnabled(
                this.calendarToolStripMenuItem,
                SecurityRight.MaintenanceViewCalendar);
            this.SetMenuItemEnabled(
                this.calendarToolStripMenuItem2,
                SecurityRight.MaintenanceViewCalendar);
            this.SetMenuItemEnabled(
                this.scheduleWorkshopToolStripMenuItem,
                SecurityRight.MaintenanceViewScheduleWorkshop);

            // Synchronise is enabled when the user has either the full synchronise right or the
            // export-only right.
            if (this.HasSecurityRight(SecurityRight.Synchronise) ||
                this.HasSecurityRight(SecurityRight.SynchroniseExport))
            {
                this.SetMenuItemEnabled(
                    this.synchroniseToolStripMenuItem,
                    true);
            }
            else
            {
                this.SetMenuItemEnabled(
                    this.synchroniseToolStripMenuItem,
                    false);
            }

            // The maintenance drop-down is enabled if at least one of its two gated entries,
            // calendar or workshop schedule, would be usable. With neither right, the whole
            // drop-down is off.
            if (this.HasSecurityRight(SecurityRight.MaintenanceViewCalendar) ||
                this.HasSecurityRight(SecurityRight.MaintenanceViewScheduleWorkshop))
            {
                this.SetMenuItemEnabled(
                    this.maintenanceToolStripDropDownButton,
                    true);
            }
            else
            {
                this.SetMenuItemEnabled(
                    this.maintenanceToolStripDropDownButton,
                    false);
            }

            // Runs last, after all toolbar items have their final state, so the same ordering rule
            // applies as for the menu strip.
            this.ReviewToolStrip(this.mainToolStrip);
        }

        /// <summary>
        /// Closes the splash, then asks for roles if the user has none. Timers start after the
        /// roles dialog closes.
        /// </summary>
        private void Home_Load(object sender, EventArgs e)
        {
            //Close the splash screen (if opened during log in/start up).
            SplashDialog.CloseSplash();
            // Brings the home window forward once the splash has gone.
            this.Activate();

            // Always opens on the main tab header with no data object.
            this.mainTabHeaderPanel.SetActiveTabHeader(TabHeaderEnum.Main, null, String.Empty);

            // The roles dialog is modal, so the check below sees whatever the user saved in it.
            if (!CurrentUserContext.OwnerContact.HasUserRoles)
            {
                UserRolesDialog lForm = new UserRolesDialog(CurrentUserContext, CurrentUserContext.OwnerContact);

                lForm.ShowDialog();

                //If the user did not choose any roles, show the warning message
                if (!CurrentUserContext.OwnerContact.HasUserRoles)
                {
                    // A warning only. Loading carries on without roles.
                    this.ShowMessage(ApplicationConstants.EMPTY_POP_UP_NOTIFICATIONS,
                        ApplicationConstants.SELECT_ROLE_NOTIFIER,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }

            // The timers start whether or not the user picked roles.
            StartScheduleTimer();
            StartAdvertTimer();
            StartUserSessionTimer();
        }
    }
}
