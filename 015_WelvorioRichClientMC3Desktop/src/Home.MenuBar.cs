using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.RichClient.MC3Controls.View.ControlLibrary;
using Welvorio.RichClient.MC3Controls.Shared;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.AddEdit;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common;
using System.Collections.Generic;
using System.Drawing;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop
{
  /// <summary>
  /// Summary description for Home.
  /// </summary>
  public partial class Home : AppFormBase
  {
    /// <summary>
    /// Designer-built layout; docked controls lay out in reverse order of addition, so panel1
    /// (Fill) is added first and fills whatever the status, tool and menu strips leave.
    /// </summary>
    void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.logoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this._menuDivider0 = new System.Windows.Forms.ToolStripSeparator();
      this.setupColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.setupColumnsDefaultsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.divider1 = new System.Windows.Forms.ToolStripSeparator();
      this.envelopePrintsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.divider2 = new System.Windows.Forms.ToolStripSeparator();
      this.preferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.actMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.uploadBroadcastMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.autoDecodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.manualEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bankLedgersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.renewalContractsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.locatorsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.insuranceCertificatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.actAuditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.lookupsCacheMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewAppTraceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.cascadeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tileHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.viewDivider = new System.Windows.Forms.ToolStripSeparator();
      this.tileVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.minimizeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowsDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.restoreAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.windowsDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.restorePrimaryWindowsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.closeAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.screenshotMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.auditMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.auditLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.auditRulesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.auditDivider = new System.Windows.Forms.ToolStripSeparator();
      this.auditReportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testAuditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.webLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.webLinksSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.processesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.historyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.quickBooksMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.quickBooksExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.quickBooksImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.quickBooksDivider = new System.Windows.Forms.ToolStripSeparator();
      this.quickBooksSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider3 = new System.Windows.Forms.ToolStripSeparator();
      this.emailMessagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.emailTemplatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider4 = new System.Windows.Forms.ToolStripSeparator();
      this.alertsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ratesMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.rateLookupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ratesDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.sellingRatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.buyingRatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.rateHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ratesDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.importRatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportRatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.listValuesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sqlAdHocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.templateDataMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tabPagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider5 = new System.Windows.Forms.ToolStripSeparator();
      this.systemRulesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sqlAuditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsDivider6 = new System.Windows.Forms.ToolStripSeparator();
      this.sqlEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.usersMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.usersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.userGroupsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.usersDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.userGroupRightsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.userRestrictionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.userLogsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.usersDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.clearNagBoxesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.certificateSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.databaseViewsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.releaseNotesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.remoteSupportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.checkForUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.sendFeedbackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.appPanel = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
      this.tabHeaderStrip = new Welvorio.RichClient.MC3Controls.View.Base.TabHeaderStrip();
      this.panel5 = new System.Windows.Forms.Panel();
      this.appPanelTop = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
      this.panel7 = new System.Windows.Forms.Panel();
      this.titleLogo = new System.Windows.Forms.PictureBox();
      this.activeWindowIcon = new System.Windows.Forms.Panel();
      this.titlePanel = new System.Windows.Forms.Panel();
      this.titleLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.panel6 = new System.Windows.Forms.Panel();
      this.mcLogo = new System.Windows.Forms.PictureBox();
      this.appTitleLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.panel9 = new System.Windows.Forms.Panel();
      this.cascadeAction = new System.Windows.Forms.Panel();
      this.cascadeLabel = new System.Windows.Forms.Label();
      this.tileAction = new System.Windows.Forms.Panel();
      this.tileLabel = new System.Windows.Forms.Label();
      this.minimizeAction = new System.Windows.Forms.Panel();
      this.minimizeLabel = new System.Windows.Forms.Label();
      this.companyPanel = new System.Windows.Forms.Panel();
      this.companyPhone = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.companyNameLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.listSplitButton = new System.Windows.Forms.ToolStripSplitButton();
      this.accountsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contactsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.accountTransactionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.soldHullMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.soldMotorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.soldPribeLianuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.soldTrailerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.listDivider1 = new System.Windows.Forms.ToolStripSeparator();
      this.inventoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.engineComponentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.hullModMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.motorModMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.trailerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.partsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.salesOpportunitiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.projectsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.meetingSummariesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.purchaseOrdersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.recreationalReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.registrationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.salesOrdersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ticketsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.listDivider2 = new System.Windows.Forms.ToolStripSeparator();
      this.invoicesMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.invoicesReceivablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.invoicesPayablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.paymentsMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.paymentsReceivablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.paymentsPayablesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.listDivider3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarBankLedgersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.btnScreenshot = new System.Windows.Forms.ToolStripButton();
      this.toolbarAuditMenu = new System.Windows.Forms.ToolStripDropDownButton();
      this.mostRecentlyUsedAuditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.auditRulesMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.auditViewer1MenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.auditViewer2MenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarWeblinksMenu = new System.Windows.Forms.ToolStripSplitButton();
      this.toolbarWebLinksMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarModelsListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.processesButton = new System.Windows.Forms.ToolStripButton();
      this.historyButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarTicketCategoriesSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarQuickBooksMenu = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolbarQuickBooksExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarQuickBooksImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.toolbarQuickBooksSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bandDivider = new System.Windows.Forms.ToolStripSeparator();
      this.accountBalanceLabel = new System.Windows.Forms.ToolStripLabel();
      this.searchLabel = new System.Windows.Forms.ToolStripLabel();
      this.FindAccountTextBox = new Welvorio.RichClient.MC3Controls.View.Base.BasToolStripTextBox();
      this.FindAccountButton = new System.Windows.Forms.ToolStripButton();
      this.comparativeRateMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip.SuspendLayout();
      this.menuStrip.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.appPanelTop.SuspendLayout();
      this.panel7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.titleLogo)).BeginInit();
      this.titlePanel.SuspendLayout();
      this.panel6.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mcLogo)).BeginInit();
      this.panel9.SuspendLayout();
      this.cascadeAction.SuspendLayout();
      this.tileAction.SuspendLayout();
      this.minimizeAction.SuspendLayout();
      this.companyPanel.SuspendLayout();
      this.toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
      this.statusStrip.Location = new System.Drawing.Point(0, 764);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
      this.statusStrip.Size = new System.Drawing.Size(1125, 22);
      this.statusStrip.TabIndex = 3;
      this.statusStrip.Text = "statusStrip";
      // 
      // statusLabel
      // 
      this.statusLabel.Name = "statusLabel";
      this.statusLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.actMenu,
            this.viewMenu,
            this.windowsMenu,
            this.toolsMenu,
            this.helpMenuItem});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
      this.menuStrip.Size = new System.Drawing.Size(1125, 24);
      this.menuStrip.TabIndex = 0;
      this.menuStrip.Text = "menuStrip";
      // 
      // fileMenu
      // 
      this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logoutMenuItem,
            this._menuDivider0,
            this.setupColumnsMenuItem,
            this.setupColumnsDefaultsMenuItem,
            this.divider1,
            this.envelopePrintsMenuItem,
            this.divider2,
            this.preferencesMenuItem});
      this.fileMenu.Name = "fileMenu";
      this.fileMenu.Size = new System.Drawing.Size(37, 20);
      this.fileMenu.Text = "&File";
      // 
      // logoutMenuItem
      // 
      this.logoutMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Logout;
      this.logoutMenuItem.Name = "logoutMenuItem";
      this.logoutMenuItem.Size = new System.Drawing.Size(170, 22);
      this.logoutMenuItem.Text = "&Logout...";
      this.logoutMenuItem.Click += new System.EventHandler(this.logoutMenuItem_Click);
      // 
      // _menuDivider0
      // 
      this._menuDivider0.Name = "_menuDivider0";
      this._menuDivider0.Size = new System.Drawing.Size(167, 6);
      // 
      // setupColumnsMenuItem
      // 
      this.setupColumnsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SetupColumns;
      this.setupColumnsMenuItem.Name = "setupColumnsMenuItem";
      this.setupColumnsMenuItem.Size = new System.Drawing.Size(170, 22);
      this.setupColumnsMenuItem.Text = "Setup Columns";
      this.setupColumnsMenuItem.Click += new System.EventHandler(this.setupColumnsMenuItem_Click);
      // 
      // setupColumnsDefaultsMenuItem
      // 
      this.setupColumnsDefaultsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SetupColumnDefaults;
      this.setupColumnsDefaultsMenuItem.Name = "setupColumnsDefaultsMenuItem";
      this.setupColumnsDefaultsMenuItem.Size = new System.Drawing.Size(170, 22);
      this.setupColumnsDefaultsMenuItem.Text = "Setup Column Defaults";
      this.setupColumnsDefaultsMenuItem.Click += new System.EventHandler(this.setupColumnsDefaultsMenuItem_Click);
      // 
      // divider1
      // 
      this.divider1.Name = "divider1";
      this.divider1.Size = new System.Drawing.Size(167, 6);
      // 
      // envelopePrintsMenuItem
      // 
      this.envelopePrintsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Envelope;
      this.envelopePrintsMenuItem.Name = "envelopePrintsMenuItem";
      this.envelopePrintsMenuItem.Size = new System.Drawing.Size(170, 22);
      this.envelopePrintsMenuItem.Text = "Envelope Printing";
      this.envelopePrintsMenuItem.Click += new System.EventHandler(this.envelopePrintsMenuItem_Click);
      // 
      // divider2
      // 
      this.divider2.Name = "divider2";
      this.divider2.Size = new System.Drawing.Size(167, 6);
      // 
      // preferencesMenuItem
      // 
      this.preferencesMenuItem.Name = "preferencesMenuItem";
      this.preferencesMenuItem.Size = new System.Drawing.Size(170, 22);
      this.preferencesMenuItem.Text = "User Preferences";
      this.preferencesMenuItem.Click += new System.EventHandler(this.preferencesMenuItem_Click);
      // 
      // actMenu
      // 
      this.actMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadBroadcastMenuItem,
            this.autoDecodeMenuItem,
            this.manualEntryMenuItem,
            this.bankLedgersMenuItem,
            this.renewalContractsMenuItem,
            this.locatorsMenuItem,
            this.insuranceCertificatesMenuItem,
            this.actAuditMenuItem,
            this.lookupsCacheMenuItem,
            this.viewAppTraceMenuItem});
      this.actMenu.Name = "actMenu";
      this.actMenu.Size = new System.Drawing.Size(34, 20);
      this.actMenu.Text = "&Act";
      // 
      // uploadBroadcastMenuItem
      // 
      this.uploadBroadcastMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.UploadBroadcast;
      this.uploadBroadcastMenuItem.Name = "uploadBroadcastMenuItem";
      this.uploadBroadcastMenuItem.Size = new System.Drawing.Size(157, 22);
      this.uploadBroadcastMenuItem.Text = "Upload Broadcast";
      this.uploadBroadcastMenuItem.Click += new System.EventHandler(this.uploadBroadcastMenuItem_Click);
      // 
      // autoDecodeMenuItem
      // 
      this.autoDecodeMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Account;
      this.autoDecodeMenuItem.Name = "autoDecodeMenuItem";
      this.autoDecodeMenuItem.Size = new System.Drawing.Size(157, 22);
      this.autoDecodeMenuItem.Text = "Auto Decode";
      this.autoDecodeMenuItem.Click += new System.EventHandler(this.autoDecodeMenuItem_Click);
      // 
      // manualEntryMenuItem
      // 
      this.manualEntryMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Document;
      this.manualEntryMenuItem.Name = "manualEntryMenuItem";
      this.manualEntryMenuItem.Size = new System.Drawing.Size(157, 22);
      this.manualEntryMenuItem.Text = "Manual Entry";
      this.manualEntryMenuItem.Click += new System.EventHandler(this.manualEntryMenuItem_Click);
      // 
      // bankLedgersMenuItem
      // 
      this.bankLedgersMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.BankLedger;
      this.bankLedgersMenuItem.Name = "bankLedgersMenuItem";
      this.bankLedgersMenuItem.Size = new System.Drawing.Size(157, 22);
      this.bankLedgersMenuItem.Text = "Bank Ledgers";
      this.bankLedgersMenuItem.Click += new System.EventHandler(this.bankLedgersMenuItem_Click);
      // 
      // renewalContractsMenuItem
      // 
      this.renewalContractsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.RenewalContract;
      this.renewalContractsMenuItem.Name = "renewalContractsMenuItem";
      this.renewalContractsMenuItem.Size = new System.Drawing.Size(157, 22);
      this.renewalContractsMenuItem.Text = "Renewal Contracts";
      this.renewalContractsMenuItem.Click += new System.EventHandler(this.renewalContractsMenuItem_Click);
      // 
      // locatorsMenuItem
      // 
      this.locatorsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Locator;
      this.locatorsMenuItem.Name = "locatorsMenuItem";
      this.locatorsMenuItem.Size = new System.Drawing.Size(157, 22);
      this.locatorsMenuItem.Text = "Locators";
      this.locatorsMenuItem.Click += new System.EventHandler(this.locatorsMenuItem_Click);
      // 
      // insuranceCertificatesMenuItem
      // 
      this.insuranceCertificatesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.InsuranceCertificate;
      this.insuranceCertificatesMenuItem.Name = "insuranceCertificatesMenuItem";
      this.insuranceCertificatesMenuItem.Size = new System.Drawing.Size(157, 22);
      this.insuranceCertificatesMenuItem.Text = "Insurance Certificates";
      this.insuranceCertificatesMenuItem.Click += new System.EventHandler(this.insuranceCertificatesMenuItem_Click);
      // 
      // actAuditMenuItem
      // 
      this.actAuditMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Audit;
      this.actAuditMenuItem.Name = "actAuditMenuItem";
      this.actAuditMenuItem.Size = new System.Drawing.Size(157, 22);
      this.actAuditMenuItem.Text = "Audit";
      this.actAuditMenuItem.Click += new System.EventHandler(this.actAuditMenuItem_Click);
      // 
      // lookupsCacheMenuItem
      // 
      this.lookupsCacheMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.LookupsCache;
      this.lookupsCacheMenuItem.Name = "lookupsCacheMenuItem";
      this.lookupsCacheMenuItem.Size = new System.Drawing.Size(157, 22);
      this.lookupsCacheMenuItem.Text = "Lookups Cache";
      this.lookupsCacheMenuItem.Click += new System.EventHandler(this.lookupsCacheMenuItem_Click);
      // 
      // viewAppTraceMenuItem
      // 
      this.viewAppTraceMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Trace;
      this.viewAppTraceMenuItem.Name = "viewAppTraceMenuItem";
      this.viewAppTraceMenuItem.Size = new System.Drawing.Size(157, 22);
      this.viewAppTraceMenuItem.Text = "Trace";
      this.viewAppTraceMenuItem.Click += new System.EventHandler(this.viewAppTraceMenuItem_Click);
      // 
      // viewMenu
      // 
      this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeMenuItem,
            this.tileHorizontalMenuItem,
            this.viewDivider,
            this.tileVerticalMenuItem});
      this.viewMenu.Name = "viewMenu";
      this.viewMenu.Size = new System.Drawing.Size(45, 20);
      this.viewMenu.Text = "&View";
      // 
      // cascadeMenuItem
      // 
      this.cascadeMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Cascade;
      this.cascadeMenuItem.Name = "cascadeMenuItem";
      this.cascadeMenuItem.Size = new System.Drawing.Size(123, 22);
      this.cascadeMenuItem.Text = "Cascade";
      this.cascadeMenuItem.Click += new System.EventHandler(this.cascadeMenuItem_Click);
      // 
      // tileHorizontalMenuItem
      // 
      this.tileHorizontalMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.TileHorizontal;
      this.tileHorizontalMenuItem.Name = "tileHorizontalMenuItem";
      this.tileHorizontalMenuItem.Size = new System.Drawing.Size(123, 22);
      this.tileHorizontalMenuItem.Text = "Tile Horizontal";
      this.tileHorizontalMenuItem.Click += new System.EventHandler(this.tileHorizontalMenuItem_Click);
      // 
      // viewDivider
      // 
      this.viewDivider.Name = "viewDivider";
      this.viewDivider.Size = new System.Drawing.Size(120, 6);
      // 
      // tileVerticalMenuItem
      // 
      this.tileVerticalMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.TileVertical;
      this.tileVerticalMenuItem.Name = "tileVerticalMenuItem";
      this.tileVerticalMenuItem.Size = new System.Drawing.Size(123, 22);
      this.tileVerticalMenuItem.Text = "Tile Vertical";
      this.tileVerticalMenuItem.Click += new System.EventHandler(this.tileVerticalMenuItem_Click);
      // 
      // windowsMenu
      // 
      this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.minimizeAllMenuItem,
            this.windowsDivider1,
            this.restoreAllMenuItem,
            this.windowsDivider2,
            this.restorePrimaryWindowsMenuItem,
            this.closeAllMenuItem});
      this.windowsMenu.Name = "windowsMenu";
      this.windowsMenu.Size = new System.Drawing.Size(81, 20);
      this.windowsMenu.Text = "&Windows";
      // 
      // minimizeAllMenuItem
      // 
      this.minimizeAllMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.MinimizeAll;
      this.minimizeAllMenuItem.Name = "minimizeAllMenuItem";
      this.minimizeAllMenuItem.Size = new System.Drawing.Size(195, 22);
      this.minimizeAllMenuItem.Text = "Minimize All";
      this.minimizeAllMenuItem.Click += new System.EventHandler(this.minimizeAllMenuItem_Click);
      // 
      // windowsDivider1
      // 
      this.windowsDivider1.Name = "windowsDivider1";
      this.windowsDivider1.Size = new System.Drawing.Size(192, 6);
      // 
      // restoreAllMenuItem
      // 
      this.restoreAllMenuItem.Name = "restoreAllMenuItem";
      this.restoreAllMenuItem.Size = new System.Drawing.Size(195, 22);
      this.restoreAllMenuItem.Text = "Restore All";
      this.restoreAllMenuItem.Click += new System.EventHandler(this.restoreAllMenuItem_Click);
      // 
      // windowsDivider2
      // 
      this.windowsDivider2.Name = "windowsDivider2";
      this.windowsDivider2.Size = new System.Drawing.Size(192, 6);
      // 
      // restorePrimaryWindowsMenuItem
      // 
      this.restorePrimaryWindowsMenuItem.Name = "restorePrimaryWindowsMenuItem";
      this.restorePrimaryWindowsMenuItem.Size = new System.Drawing.Size(195, 22);
      this.restorePrimaryWindowsMenuItem.Text = "&Restore Primary";
      this.restorePrimaryWindowsMenuItem.Click += new System.EventHandler(this.restorePrimaryWindowsMenuItem_Click);
      // 
      // closeAllMenuItem
      // 
      this.closeAllMenuItem.Name = "closeAllMenuItem";
      this.closeAllMenuItem.Size = new System.Drawing.Size(195, 22);
      this.closeAllMenuItem.Text = "Close All";
      this.closeAllMenuItem.Click += new System.EventHandler(this.closeAllMenuItem_Click);
      // 
      // toolsMenu
      // 
      this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.screenshotMenuItem,
            this.auditMenu,
            this.toolsDivider1,
            this.webLinksMenuItem,
            this.webLinksSetupMenuItem,
            this.processesMenuItem,
            this.historyMenuItem,
            this.toolsDivider2,
            this.quickBooksMenu,
            this.toolsDivider3,
            this.emailMessagesMenuItem,
            this.emailTemplatesMenuItem,
            this.toolsDivider4,
            this.alertsMenuItem,
            this.ratesMenu,
            this.listValuesMenuItem,
            this.sqlAdHocMenuItem,
            this.templateDataMenuItem,
            this.tabPagesMenuItem,
            this.toolsDivider5,
            this.systemRulesMenuItem,
            this.sqlAuditMenuItem,
            this.toolsDivider6,
            this.sqlEditorMenuItem,
            this.usersMenu,
            this.certificateSetupMenuItem,
            this.databaseViewsMenuItem});
      this.toolsMenu.Name = "toolsMenu";
      this.toolsMenu.Size = new System.Drawing.Size(46, 20);
      this.toolsMenu.Text = "&Tools";
      // 
      // screenshotMenuItem
      // 
      this.screenshotMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Screenshot;
      this.screenshotMenuItem.Name = "screenshotMenuItem";
      this.screenshotMenuItem.Size = new System.Drawing.Size(189, 22);
      this.screenshotMenuItem.Text = "Take Screen Shot";
      this.screenshotMenuItem.Click += new System.EventHandler(this.screenshotMenuItem_Click);
      // 
      // auditMenu
      // 
      this.auditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.auditLogMenuItem,
            this.auditRulesMenuItem,
            this.auditDivider,
            this.auditReportMenuItem,
            this.testAuditMenuItem});
      this.auditMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditLog;
      this.auditMenu.Name = "auditMenu";
      this.auditMenu.Size = new System.Drawing.Size(189, 22);
      this.auditMenu.Text = "Audit";
      // 
      // auditLogMenuItem
      // 
      this.auditLogMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditLog;
      this.auditLogMenuItem.Name = "auditLogMenuItem";
      this.auditLogMenuItem.Size = new System.Drawing.Size(181, 22);
      this.auditLogMenuItem.Text = "Audit";
      this.auditLogMenuItem.Click += new System.EventHandler(this.auditLogMenuItem_Click);
      // 
      // auditRulesMenuItem
      // 
      this.auditRulesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditRules;
      this.auditRulesMenuItem.Name = "auditRulesMenuItem";
      this.auditRulesMenuItem.Size = new System.Drawing.Size(181, 22);
      this.auditRulesMenuItem.Text = "Audit Rules";
      this.auditRulesMenuItem.Click += new System.EventHandler(this.auditRulesMenuItem_Click);
      // 
      // auditDivider
      // 
      this.auditDivider.Name = "auditDivider";
      this.auditDivider.Size = new System.Drawing.Size(178, 6);
      // 
      // auditReportMenuItem
      // 
      this.auditReportMenuItem.Name = "auditReportMenuItem";
      this.auditReportMenuItem.Size = new System.Drawing.Size(181, 22);
      this.auditReportMenuItem.Text = "Audit Report";
      this.auditReportMenuItem.Click += new System.EventHandler(this.auditReportMenuItem_Click);
      // 
      // testAuditMenuItem
      // 
      this.testAuditMenuItem.Name = "testAuditMenuItem";
      this.testAuditMenuItem.Size = new System.Drawing.Size(181, 22);
      this.testAuditMenuItem.Text = "Test Audit";
      this.testAuditMenuItem.Click += new System.EventHandler(this.testAuditMenuItem_Click);
      // 
      // toolsDivider1
      // 
      this.toolsDivider1.Name = "toolsDivider1";
      this.toolsDivider1.Size = new System.Drawing.Size(186, 6);
      // 
      // webLinksMenuItem
      // 
      this.webLinksMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.WebLinks;
      this.webLinksMenuItem.Name = "webLinksMenuItem";
      this.webLinksMenuItem.Size = new System.Drawing.Size(189, 22);
      this.webLinksMenuItem.Text = "&Web Links";
      this.webLinksMenuItem.Click += new System.EventHandler(this.webLinksMenuItem_Click);
      // 
      // webLinksSetupMenuItem
      // 
      this.webLinksSetupMenuItem.Name = "webLinksSetupMenuItem";
      this.webLinksSetupMenuItem.Size = new System.Drawing.Size(189, 22);
      this.webLinksSetupMenuItem.Text = "Web Links Setup";
      this.webLinksSetupMenuItem.Click += new System.EventHandler(this.webLinksSetupMenuItem_Click);
      // 
      // processesMenuItem
      // 
      this.processesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Processes;
      this.processesMenuItem.Name = "processesMenuItem";
      this.processesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.processesMenuItem.Text = "Processes";
      this.processesMenuItem.Click += new System.EventHandler(this.processesMenuItem_Click);
      // 
      // historyMenuItem
      // 
      this.historyMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.History;
      this.historyMenuItem.Name = "historyMenuItem";
      this.historyMenuItem.Size = new System.Drawing.Size(189, 22);
      this.historyMenuItem.Text = "History";
      this.historyMenuItem.Click += new System.EventHandler(this.historyMenuItem_Click);
      // 
      // toolsDivider2
      // 
      this.toolsDivider2.Name = "toolsDivider2";
      this.toolsDivider2.Size = new System.Drawing.Size(186, 6);
      // 
      // quickBooksMenu
      // 
      this.quickBooksMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickBooksExportMenuItem,
            this.quickBooksImportMenuItem,
            this.quickBooksDivider,
            this.quickBooksSetupMenuItem});
      this.quickBooksMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.QuickBooks;
      this.quickBooksMenu.Name = "quickBooksMenu";
      this.quickBooksMenu.Size = new System.Drawing.Size(189, 22);
      this.quickBooksMenu.Text = "QuickBooks";
      // 
      // quickBooksExportMenuItem
      // 
      this.quickBooksExportMenuItem.Name = "quickBooksExportMenuItem";
      this.quickBooksExportMenuItem.Size = new System.Drawing.Size(222, 22);
      this.quickBooksExportMenuItem.Text = "Export";
      this.quickBooksExportMenuItem.Click += new System.EventHandler(this.quickBooksExportMenuItem_Click);
      // 
      // quickBooksImportMenuItem
      // 
      this.quickBooksImportMenuItem.Name = "quickBooksImportMenuItem";
      this.quickBooksImportMenuItem.Size = new System.Drawing.Size(222, 22);
      this.quickBooksImportMenuItem.Text = "Import";
      this.quickBooksImportMenuItem.Click += new System.EventHandler(this.quickBooksImportMenuItem_Click);
      // 
      // quickBooksDivider
      // 
      this.quickBooksDivider.Name = "quickBooksDivider";
      this.quickBooksDivider.Size = new System.Drawing.Size(219, 6);
      // 
      // quickBooksSetupMenuItem
      // 
      this.quickBooksSetupMenuItem.Name = "quickBooksSetupMenuItem";
      this.quickBooksSetupMenuItem.Size = new System.Drawing.Size(222, 22);
      this.quickBooksSetupMenuItem.Text = "Setup";
      this.quickBooksSetupMenuItem.Click += new System.EventHandler(this.quickBooksSetupMenuItem_Click);
      // 
      // toolsDivider3
      // 
      this.toolsDivider3.Name = "toolsDivider3";
      this.toolsDivider3.Size = new System.Drawing.Size(186, 6);
      // 
      // emailMessagesMenuItem
      // 
      this.emailMessagesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Email;
      this.emailMessagesMenuItem.Name = "emailMessagesMenuItem";
      this.emailMessagesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.emailMessagesMenuItem.Text = "E-mail Messages";
      this.emailMessagesMenuItem.Click += new System.EventHandler(this.emailMessagesMenuItem_Click);
      // 
      // emailTemplatesMenuItem
      // 
      this.emailTemplatesMenuItem.Name = "emailTemplatesMenuItem";
      this.emailTemplatesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.emailTemplatesMenuItem.Text = "E-mail Templates";
      this.emailTemplatesMenuItem.Click += new System.EventHandler(this.emailTemplatesMenuItem_Click);
      // 
      // toolsDivider4
      // 
      this.toolsDivider4.Name = "toolsDivider4";
      this.toolsDivider4.Size = new System.Drawing.Size(186, 6);
      // 
      // alertsMenuItem
      // 
      this.alertsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Alerts;
      this.alertsMenuItem.Name = "alertsMenuItem";
      this.alertsMenuItem.Size = new System.Drawing.Size(189, 22);
      this.alertsMenuItem.Text = "Alerts";
      this.alertsMenuItem.Click += new System.EventHandler(this.alertsMenuItem_Click);
      // 
      // ratesMenu
      // 
      this.ratesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rateLookupMenuItem,
            this.ratesDivider1,
            this.sellingRatesMenuItem,
            this.comparativeRateMenu,
            this.buyingRatesMenuItem,
            this.rateHistoryMenuItem,
            this.ratesDivider2,
            this.importRatesMenuItem,
            this.exportRatesMenuItem});
      this.ratesMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Rates;
      this.ratesMenu.Name = "ratesMenu";
      this.ratesMenu.Size = new System.Drawing.Size(189, 22);
      this.ratesMenu.Text = "Rates";
      // 
      // rateLookupMenuItem
      // 
      this.rateLookupMenuItem.Name = "rateLookupMenuItem";
      this.rateLookupMenuItem.Size = new System.Drawing.Size(211, 22);
      this.rateLookupMenuItem.Text = "Rate Lookup";
      this.rateLookupMenuItem.Click += new System.EventHandler(this.rateLookupMenuItem_Click);
      // 
      // ratesDivider1
      // 
      this.ratesDivider1.Name = "ratesDivider1";
      this.ratesDivider1.Size = new System.Drawing.Size(208, 6);
      // 
      // sellingRatesMenuItem
      // 
      this.sellingRatesMenuItem.Name = "sellingRatesMenuItem";
      this.sellingRatesMenuItem.Size = new System.Drawing.Size(211, 22);
      this.sellingRatesMenuItem.Text = "Selling Rates";
      this.sellingRatesMenuItem.Click += new System.EventHandler(this.sellingRatesMenuItem_Click);
      // 
      // buyingRatesMenuItem
      // 
      this.buyingRatesMenuItem.Name = "buyingRatesMenuItem";
      this.buyingRatesMenuItem.Size = new System.Drawing.Size(211, 22);
      this.buyingRatesMenuItem.Text = "Buying Rates";
      this.buyingRatesMenuItem.Click += new System.EventHandler(this.buyingRatesMenuItem_Click);
      // 
      // rateHistoryMenuItem
      // 
      this.rateHistoryMenuItem.Name = "rateHistoryMenuItem";
      this.rateHistoryMenuItem.Size = new System.Drawing.Size(211, 22);
      this.rateHistoryMenuItem.Text = "Rate History";
      this.rateHistoryMenuItem.Click += new System.EventHandler(this.rateHistoryMenuItem_Click);
      // 
      // ratesDivider2
      // 
      this.ratesDivider2.Name = "ratesDivider2";
      this.ratesDivider2.Size = new System.Drawing.Size(208, 6);
      // 
      // importRatesMenuItem
      // 
      this.importRatesMenuItem.Name = "importRatesMenuItem";
      this.importRatesMenuItem.Size = new System.Drawing.Size(211, 22);
      this.importRatesMenuItem.Text = "Import Rates";
      this.importRatesMenuItem.Click += new System.EventHandler(this.importRatesMenuItem_Click);
      // 
      // exportRatesMenuItem
      // 
      this.exportRatesMenuItem.Name = "exportRatesMenuItem";
      this.exportRatesMenuItem.Size = new System.Drawing.Size(211, 22);
      this.exportRatesMenuItem.Text = "Export Rates";
      this.exportRatesMenuItem.Click += new System.EventHandler(this.exportRatesMenuItem_Click);
      // 
      // listValuesMenuItem
      // 
      this.listValuesMenuItem.Name = "listValuesMenuItem";
      this.listValuesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.listValuesMenuItem.Text = "List Values";
      this.listValuesMenuItem.Click += new System.EventHandler(this.listValuesMenuItem_Click);
      // 
      // sqlAdHocMenuItem
      // 
      this.sqlAdHocMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SqlAdHoc;
      this.sqlAdHocMenuItem.Name = "sqlAdHocMenuItem";
      this.sqlAdHocMenuItem.Size = new System.Drawing.Size(189, 22);
      this.sqlAdHocMenuItem.Text = "SQL Ad Hoc";
      this.sqlAdHocMenuItem.Click += new System.EventHandler(this.sqlAdHocMenuItem_Click);
      // 
      // templateDataMenuItem
      // 
      this.templateDataMenuItem.Name = "templateDataMenuItem";
      this.templateDataMenuItem.Size = new System.Drawing.Size(189, 22);
      this.templateDataMenuItem.Text = "Template Data";
      this.templateDataMenuItem.Click += new System.EventHandler(this.templateDataMenuItem_Click);
      // 
      // tabPagesMenuItem
      // 
      this.tabPagesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.TileVertical;
      this.tabPagesMenuItem.Name = "tabPagesMenuItem";
      this.tabPagesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.tabPagesMenuItem.Text = "Tab Pages";
      this.tabPagesMenuItem.Click += new System.EventHandler(this.tabPagesMenuItem_Click);
      // 
      // toolsDivider5
      // 
      this.toolsDivider5.Name = "toolsDivider5";
      this.toolsDivider5.Size = new System.Drawing.Size(186, 6);
      // 
      // systemRulesMenuItem
      // 
      this.systemRulesMenuItem.Name = "systemRulesMenuItem";
      this.systemRulesMenuItem.Size = new System.Drawing.Size(189, 22);
      this.systemRulesMenuItem.Text = "System Rules";
      this.systemRulesMenuItem.Click += new System.EventHandler(this.systemRulesMenuItem_Click);
      // 
      // sqlAuditMenuItem
      // 
      this.sqlAuditMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SqlAudit;
      this.sqlAuditMenuItem.Name = "sqlAuditMenuItem";
      this.sqlAuditMenuItem.Size = new System.Drawing.Size(189, 22);
      this.sqlAuditMenuItem.Text = "SQL Audit";
      this.sqlAuditMenuItem.Click += new System.EventHandler(this.sqlAuditMenuItem_Click);
      // 
      // toolsDivider6
      // 
      this.toolsDivider6.Name = "toolsDivider6";
      this.toolsDivider6.Size = new System.Drawing.Size(186, 6);
      // 
      // sqlEditorMenuItem
      // 
      this.sqlEditorMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SqlEditor;
      this.sqlEditorMenuItem.Name = "sqlEditorMenuItem";
      this.sqlEditorMenuItem.Size = new System.Drawing.Size(189, 22);
      this.sqlEditorMenuItem.Text = "SQL Editor";
      this.sqlEditorMenuItem.Click += new System.EventHandler(this.sqlEditorMenuItem_Click);
      // 
      // usersMenu
      // 
      this.usersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usersMenuItem,
            this.userGroupsMenuItem,
            this.usersDivider1,
            this.userGroupRightsMenuItem,
            this.userRestrictionsMenuItem,
            this.userLogsMenuItem,
            this.usersDivider2,
            this.clearNagBoxesMenuItem});
      this.usersMenu.Name = "usersMenu";
      this.usersMenu.Size = new System.Drawing.Size(189, 22);
      this.usersMenu.Text = "Users";
      // 
      // usersMenuItem
      // 
      this.usersMenuItem.Name = "usersMenuItem";
      this.usersMenuItem.Size = new System.Drawing.Size(148, 22);
      this.usersMenuItem.Text = "Users";
      this.usersMenuItem.Click += new System.EventHandler(this.usersMenuItem_Click);
      // 
      // userGroupsMenuItem
      // 
      this.userGroupsMenuItem.Name = "userGroupsMenuItem";
      this.userGroupsMenuItem.Size = new System.Drawing.Size(148, 22);
      this.userGroupsMenuItem.Text = "User Groups";
      this.userGroupsMenuItem.Click += new System.EventHandler(this.userGroupsMenuItem_Click);
      // 
      // usersDivider1
      // 
      this.usersDivider1.Name = "usersDivider1";
      this.usersDivider1.Size = new System.Drawing.Size(145, 6);
      // 
      // userGroupRightsMenuItem
      // 
      this.userGroupRightsMenuItem.Name = "userGroupRightsMenuItem";
      this.userGroupRightsMenuItem.Size = new System.Drawing.Size(148, 22);
      this.userGroupRightsMenuItem.Text = "User Group Rights";
      this.userGroupRightsMenuItem.Click += new System.EventHandler(this.userGroupRightsMenuItem_Click);
      // 
      // userRestrictionsMenuItem
      // 
      this.userRestrictionsMenuItem.Name = "userRestrictionsMenuItem";
      this.userRestrictionsMenuItem.Size = new System.Drawing.Size(148, 22);
      this.userRestrictionsMenuItem.Text = "User Restrictions";
      this.userRestrictionsMenuItem.Click += new System.EventHandler(this.userRestrictionsMenuItem_Click);
      // 
      // userLogsMenuItem
      // 
      this.userLogsMenuItem.Name = "userLogsMenuItem";
      this.userLogsMenuItem.Size = new System.Drawing.Size(148, 22);
      this.userLogsMenuItem.Text = "User Logs";
      this.userLogsMenuItem.Click += new System.EventHandler(this.userLogsMenuItem_Click);
      // 
      // usersDivider2
      // 
      this.usersDivider2.Name = "usersDivider2";
      this.usersDivider2.Size = new System.Drawing.Size(145, 6);
      // 
      // clearNagBoxesMenuItem
      // 
      this.clearNagBoxesMenuItem.Name = "clearNagBoxesMenuItem";
      this.clearNagBoxesMenuItem.Size = new System.Drawing.Size(148, 22);
      this.clearNagBoxesMenuItem.Text = "Clear Nag Boxes";
      this.clearNagBoxesMenuItem.Click += new System.EventHandler(this.clearNagBoxesMenuItem_Click);
      // 
      // certificateSetupMenuItem
      // 
      this.certificateSetupMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.InsuranceCertificate;
      this.certificateSetupMenuItem.Name = "certificateSetupMenuItem";
      this.certificateSetupMenuItem.Size = new System.Drawing.Size(189, 22);
      this.certificateSetupMenuItem.Text = "Certificate Setup";
      this.certificateSetupMenuItem.Click += new System.EventHandler(this.certificateSetupMenuItem_Click);
      // 
      // databaseViewsMenuItem
      // 
      this.databaseViewsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.DatabaseViews;
      this.databaseViewsMenuItem.Name = "databaseViewsMenuItem";
      this.databaseViewsMenuItem.Size = new System.Drawing.Size(189, 22);
      this.databaseViewsMenuItem.Text = "Database Views";
      this.databaseViewsMenuItem.Click += new System.EventHandler(this.databaseViewsMenuItem_Click);
      // 
      // helpMenuItem
      // 
      this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpContentsMenuItem,
            this.releaseNotesMenuItem,
            this.helpDivider1,
            this.remoteSupportMenuItem,
            this.checkForUpdatesMenuItem,
            this.helpDivider2,
            this.sendFeedbackMenuItem,
            this.aboutMenuItem});
      this.helpMenuItem.Name = "helpMenuItem";
      this.helpMenuItem.Size = new System.Drawing.Size(44, 20);
      this.helpMenuItem.Text = "Help";
      // 
      // helpContentsMenuItem
      // 
      this.helpContentsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Help;
      this.helpContentsMenuItem.Name = "helpContentsMenuItem";
      this.helpContentsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.helpContentsMenuItem.Text = "Help Contents";
      this.helpContentsMenuItem.Click += new System.EventHandler(this.helpContentsMenuItem_Click);
      // 
      // releaseNotesMenuItem
      // 
      this.releaseNotesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.ReleaseNotes;
      this.releaseNotesMenuItem.Name = "releaseNotesMenuItem";
      this.releaseNotesMenuItem.Size = new System.Drawing.Size(188, 22);
      this.releaseNotesMenuItem.Text = "Release Notes";
      this.releaseNotesMenuItem.Click += new System.EventHandler(this.releaseNotesMenuItem_Click);
      // 
      // helpDivider1
      // 
      this.helpDivider1.Name = "helpDivider1";
      this.helpDivider1.Size = new System.Drawing.Size(185, 6);
      // 
      // remoteSupportMenuItem
      // 
      this.remoteSupportMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.RemoteSupport;
      this.remoteSupportMenuItem.Name = "remoteSupportMenuItem";
      this.remoteSupportMenuItem.Size = new System.Drawing.Size(188, 22);
      this.remoteSupportMenuItem.Text = "Remote Support";
      this.remoteSupportMenuItem.Click += new System.EventHandler(this.remoteSupportMenuItem_Click);
      // 
      // checkForUpdatesMenuItem
      // 
      this.checkForUpdatesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Updates;
      this.checkForUpdatesMenuItem.Name = "checkForUpdatesMenuItem";
      this.checkForUpdatesMenuItem.Size = new System.Drawing.Size(188, 22);
      this.checkForUpdatesMenuItem.Text = "Check for Updates";
      this.checkForUpdatesMenuItem.Click += new System.EventHandler(this.checkForUpdatesMenuItem_Click);
      // 
      // helpDivider2
      // 
      this.helpDivider2.Name = "helpDivider2";
      this.helpDivider2.Size = new System.Drawing.Size(185, 6);
      // 
      // sendFeedbackMenuItem
      // 
      this.sendFeedbackMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Feedback;
      this.sendFeedbackMenuItem.Name = "sendFeedbackMenuItem";
      this.sendFeedbackMenuItem.Size = new System.Drawing.Size(188, 22);
      this.sendFeedbackMenuItem.Text = "Send Feedback";
      this.sendFeedbackMenuItem.Click += new System.EventHandler(this.sendFeedbackMenuItem_Click);
      // 
      // aboutMenuItem
      // 
      this.aboutMenuItem.Name = "aboutMenuItem";
      this.aboutMenuItem.Size = new System.Drawing.Size(188, 22);
      this.aboutMenuItem.Text = "About";
      this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Gainsboro;
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.panel5);
      this.panel1.Controls.Add(this.appPanelTop);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 49);
      this.panel1.Name = "panel1";
      this.panel1.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
      this.panel1.Size = new System.Drawing.Size(1125, 715);
      this.panel1.TabIndex = 2;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.appPanel);
      this.panel2.Controls.Add(this.tabHeaderStrip);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(7, 128);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1111, 581);
      this.panel2.TabIndex = 1;
      // 
      // appPanel
      // 
      this.appPanel.Curvature = 3;
      this.appPanel.CurveMode = Welvorio.RichClient.MC3Controls.View.Base.CornerCurveMode.BottomRight;
      this.appPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.appPanel.Location = new System.Drawing.Point(56, 0);
      this.appPanel.Name = "appPanel";
      this.appPanel.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
      this.appPanel.Size = new System.Drawing.Size(1055, 581);
      this.appPanel.TabIndex = 1;
      // 
      // tabHeaderStrip
      // 
      this.tabHeaderStrip.AutoScroll = true;
      this.tabHeaderStrip.BackColor = System.Drawing.Color.Gainsboro;
      this.tabHeaderStrip.Dock = System.Windows.Forms.DockStyle.Left;
      this.tabHeaderStrip.Location = new System.Drawing.Point(0, 0);
      this.tabHeaderStrip.Name = "tabHeaderStrip";
      this.tabHeaderStrip.Size = new System.Drawing.Size(56, 581);
      this.tabHeaderStrip.TabIndex = 0;
      this.tabHeaderStrip.TabStop = false;
      this.tabHeaderStrip.TabChanged += new Welvorio.RichClient.MC3Controls.View.Base.TabChangedEventHandler(this.tabHeaderStrip_TabChanged);
      this.tabHeaderStrip.TabChanging += new Welvorio.RichClient.MC3Controls.View.Base.TabChangingEventHandler(this.tabHeaderStrip_TabChanging);
      this.tabHeaderStrip.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.tabHeaderStrip_CommandInvoked);
      // 
      // panel5
      // 
      this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel5.Location = new System.Drawing.Point(7, 122);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(1111, 6);
      this.panel5.TabIndex = 1;
      // 
      // appPanelTop
      // 
      this.appPanelTop.Controls.Add(this.panel7);
      this.appPanelTop.Controls.Add(this.panel6);
      this.appPanelTop.Controls.Add(this.companyPanel);
      this.appPanelTop.Curvature = 3;
      this.appPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.appPanelTop.Location = new System.Drawing.Point(7, 6);
      this.appPanelTop.Name = "appPanelTop";
      this.appPanelTop.Size = new System.Drawing.Size(1111, 116);
      this.appPanelTop.TabIndex = 0;
      // 
      // panel7
      // 
      this.panel7.Controls.Add(this.titleLogo);
      this.panel7.Controls.Add(this.activeWindowIcon);
      this.panel7.Controls.Add(this.titlePanel);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel7.Location = new System.Drawing.Point(321, 0);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(530, 116);
      this.panel7.TabIndex = 2;
      // 
      // titleLogo
      // 
      this.titleLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.titleLogo.Dock = System.Windows.Forms.DockStyle.Right;
      this.titleLogo.InitialImage = null;
      this.titleLogo.Location = new System.Drawing.Point(0, 18);
      this.titleLogo.Margin = new System.Windows.Forms.Padding(0);
      this.titleLogo.Name = "titleLogo";
      this.titleLogo.Size = new System.Drawing.Size(530, 80);
      this.titleLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.titleLogo.TabIndex = 12;
      this.titleLogo.TabStop = false;
      this.titleLogo.Click += new System.EventHandler(this.titleLogo_Click);
      // 
      // activeWindowIcon
      // 
      this.activeWindowIcon.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.activeWindowIcon.Location = new System.Drawing.Point(0, 98);
      this.activeWindowIcon.Name = "activeWindowIcon";
      this.activeWindowIcon.Size = new System.Drawing.Size(530, 18);
      this.activeWindowIcon.TabIndex = 14;
      // 
      // titlePanel
      // 
      this.titlePanel.Controls.Add(this.titleLabel);
      this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.titlePanel.Location = new System.Drawing.Point(0, 0);
      this.titlePanel.Name = "titlePanel";
      this.titlePanel.Size = new System.Drawing.Size(530, 18);
      this.titlePanel.TabIndex = 13;
      // 
      // titleLabel
      // 
      this.titleLabel.Caption = "Group Title";
      this.titleLabel.Dock = System.Windows.Forms.DockStyle.Right;
      this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
      this.titleLabel.ForeColor = System.Drawing.Color.DarkGray;
      this.titleLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.titleLabel.Location = new System.Drawing.Point(290, 0);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Padding = new System.Windows.Forms.Padding(0, 4, 6, 0);
      this.titleLabel.Size = new System.Drawing.Size(240, 18);
      this.titleLabel.TabIndex = 18;
      this.titleLabel.TabStop = false;
      this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // panel6
      // 
      this.panel6.Controls.Add(this.mcLogo);
      this.panel6.Controls.Add(this.appTitleLabel);
      this.panel6.Controls.Add(this.panel9);
      this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel6.Location = new System.Drawing.Point(0, 0);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(321, 116);
      this.panel6.TabIndex = 1;
      // 
      // mcLogo
      // 
      this.mcLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.mcLogo.Location = new System.Drawing.Point(10, 18);
      this.mcLogo.Margin = new System.Windows.Forms.Padding(0);
      this.mcLogo.Name = "mcLogo";
      this.mcLogo.Size = new System.Drawing.Size(300, 50);
      this.mcLogo.TabIndex = 11;
      this.mcLogo.TabStop = false;
      // 
      // appTitleLabel
      // 
      this.appTitleLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.appTitleLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.appTitleLabel.Location = new System.Drawing.Point(0, 0);
      this.appTitleLabel.Name = "appTitleLabel";
      this.appTitleLabel.Padding = new System.Windows.Forms.Padding(14, 14, 12, 12);
      this.appTitleLabel.Size = new System.Drawing.Size(321, 70);
      this.appTitleLabel.TabIndex = 18;
      this.appTitleLabel.TabStop = false;
      this.appTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel9
      // 
      this.panel9.Controls.Add(this.cascadeAction);
      this.panel9.Controls.Add(this.tileAction);
      this.panel9.Controls.Add(this.minimizeAction);
      this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel9.Location = new System.Drawing.Point(0, 70);
      this.panel9.Name = "panel9";
      this.panel9.Padding = new System.Windows.Forms.Padding(16, 10, 9, 10);
      this.panel9.Size = new System.Drawing.Size(321, 46);
      this.panel9.TabIndex = 19;
      // 
      // cascadeAction
      // 
      this.cascadeAction.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.CascadeAction;
      this.cascadeAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.cascadeAction.Controls.Add(this.cascadeLabel);
      this.cascadeAction.Dock = System.Windows.Forms.DockStyle.Left;
      this.cascadeAction.Location = new System.Drawing.Point(256, 10);
      this.cascadeAction.Name = "cascadeAction";
      this.cascadeAction.Size = new System.Drawing.Size(60, 26);
      this.cascadeAction.TabIndex = 2;
      // 
      // cascadeLabel
      // 
      this.cascadeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.cascadeLabel.Location = new System.Drawing.Point(0, 0);
      this.cascadeLabel.Name = "cascadeLabel";
      this.cascadeLabel.Padding = new System.Windows.Forms.Padding(26, 4, 0, 0);
      this.cascadeLabel.Size = new System.Drawing.Size(60, 26);
      this.cascadeLabel.TabIndex = 2;
      this.cascadeLabel.Text = "Cascade";
      this.cascadeLabel.Click += new System.EventHandler(this.cascadeLabel_Click);
      this.cascadeLabel.MouseEnter += new System.EventHandler(this.cascadeLabel_MouseEnter);
      this.cascadeLabel.MouseLeave += new System.EventHandler(this.cascadeLabel_MouseLeave);
      // 
      // tileAction
      // 
      this.tileAction.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.TileAction;
      this.tileAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.tileAction.Controls.Add(this.tileLabel);
      this.tileAction.Dock = System.Windows.Forms.DockStyle.Left;
      this.tileAction.Location = new System.Drawing.Point(176, 10);
      this.tileAction.Name = "tileAction";
      this.tileAction.Size = new System.Drawing.Size(80, 26);
      this.tileAction.TabIndex = 1;
      // 
      // tileLabel
      // 
      this.tileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tileLabel.Location = new System.Drawing.Point(0, 0);
      this.tileLabel.Name = "tileLabel";
      this.tileLabel.Padding = new System.Windows.Forms.Padding(26, 4, 0, 0);
      this.tileLabel.Size = new System.Drawing.Size(80, 26);
      this.tileLabel.TabIndex = 1;
      this.tileLabel.Text = "Tile";
      this.tileLabel.Click += new System.EventHandler(this.tileLabel_Click);
      this.tileLabel.MouseEnter += new System.EventHandler(this.tileLabel_MouseEnter);
      this.tileLabel.MouseLeave += new System.EventHandler(this.tileLabel_MouseLeave);
      // 
      // minimizeAction
      // 
      this.minimizeAction.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.MinimizeAction;
      this.minimizeAction.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.minimizeAction.Controls.Add(this.minimizeLabel);
      this.minimizeAction.Dock = System.Windows.Forms.DockStyle.Left;
      this.minimizeAction.Location = new System.Drawing.Point(16, 10);
      this.minimizeAction.Name = "minimizeAction";
      this.minimizeAction.Size = new System.Drawing.Size(160, 26);
      this.minimizeAction.TabIndex = 0;
      // 
      // minimizeLabel
      // 
      this.minimizeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.minimizeLabel.Location = new System.Drawing.Point(0, 0);
      this.minimizeLabel.Name = "minimizeLabel";
      this.minimizeLabel.Padding = new System.Windows.Forms.Padding(26, 4, 0, 0);
      this.minimizeLabel.Size = new System.Drawing.Size(160, 26);
      this.minimizeLabel.TabIndex = 0;
      this.minimizeLabel.Click += new System.EventHandler(this.minimizeLabel_Click);
      this.minimizeLabel.MouseEnter += new System.EventHandler(this.minimizeLabel_MouseEnter);
      this.minimizeLabel.MouseLeave += new System.EventHandler(this.minimizeLabel_MouseLeave);
      // 
      // companyPanel
      // 
      this.companyPanel.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.CompanyPanel;
      this.companyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.companyPanel.Controls.Add(this.companyPhone);
      this.companyPanel.Controls.Add(this.companyNameLabel);
      this.companyPanel.Dock = System.Windows.Forms.DockStyle.Right;
      this.companyPanel.Location = new System.Drawing.Point(851, 0);
      this.companyPanel.Name = "companyPanel";
      this.companyPanel.Size = new System.Drawing.Size(260, 116);
      this.companyPanel.TabIndex = 0;
      // 
      // companyPhone
      // 
      this.companyPhone.ImageSize = new System.Drawing.Size(0, 0);
      this.companyPhone.Location = new System.Drawing.Point(2, 78);
      this.companyPhone.Name = "companyPhone";
      this.companyPhone.Size = new System.Drawing.Size(240, 20);
      this.companyPhone.TabIndex = 18;
      this.companyPhone.TabStop = false;
      this.companyPhone.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // companyNameLabel
      // 
      this.companyNameLabel.Caption = "Company Name";
      this.companyNameLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(129)))), ((int)(((byte)(142)))));
      this.companyNameLabel.ImageSize = new System.Drawing.Size(0, 0);
      this.companyNameLabel.Location = new System.Drawing.Point(2, 58);
      this.companyNameLabel.Name = "companyNameLabel";
      this.companyNameLabel.Size = new System.Drawing.Size(240, 20);
      this.companyNameLabel.TabIndex = 17;
      this.companyNameLabel.TabStop = false;
      this.companyNameLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // toolStrip
      // 
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listSplitButton,
            this.toolStripSeparator3,
            this.btnScreenshot,
            this.toolbarAuditMenu,
            this.toolStripSeparator8,
            this.toolbarWeblinksMenu,
            this.processesButton,
            this.historyButton,
            this.toolbarTicketCategoriesSeparator,
            this.toolbarQuickBooksMenu,
            this.bandDivider,
            this.accountBalanceLabel,
            this.searchLabel,
            this.FindAccountTextBox,
            this.FindAccountButton});
      this.toolStrip.Location = new System.Drawing.Point(0, 24);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Padding = new System.Windows.Forms.Padding(9, 0, 1, 0);
      this.toolStrip.Size = new System.Drawing.Size(1125, 25);
      this.toolStrip.TabIndex = 1;
      // 
      // listSplitButton
      // 
      this.listSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountsMenuItem,
            this.contactsMenuItem,
            this.accountTransactionsMenuItem,
            this.soldHullMenuItem,
            this.soldMotorMenuItem,
            this.soldPribeLianuItem,
            this.soldTrailerMenuItem,
            this.listDivider1,
            this.inventoryMenuItem,
            this.engineComponentsMenuItem,
            this.hullModMenuItem,
            this.motorModMenuItem,
            this.trailerMenuItem,
            this.partsMenuItem,
            this.salesOpportunitiesMenuItem,
            this.projectsMenuItem,
            this.meetingSummariesMenuItem,
            this.purchaseOrdersMenuItem,
            this.recreationalReportsMenuItem,
            this.registrationsMenuItem,
            this.salesOrdersMenuItem,
            this.ticketsMenuItem,
            this.listDivider2,
            this.invoicesMenu,
            this.paymentsMenu,
            this.listDivider3,
            this.toolbarBankLedgersMenuItem});
      this.listSplitButton.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Account;
      this.listSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.listSplitButton.Name = "listSplitButton";
      this.listSplitButton.Size = new System.Drawing.Size(63, 22);
      this.listSplitButton.Text = "List";
      this.listSplitButton.ButtonClick += new System.EventHandler(this.listSplitButton_ButtonClick);
      // 
      // accountsMenuItem
      // 
      this.accountsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Account;
      this.accountsMenuItem.Name = "accountsMenuItem";
      this.accountsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.accountsMenuItem.Text = "Accounts";
      this.accountsMenuItem.Click += new System.EventHandler(this.accountsMenuItem_Click);
      // 
      // contactsMenuItem
      // 
      this.contactsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Contacts;
      this.contactsMenuItem.Name = "contactsMenuItem";
      this.contactsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.contactsMenuItem.Text = "Contacts";
      this.contactsMenuItem.Click += new System.EventHandler(this.contactsMenuItem_Click);
      // 
      // accountTransactionsMenuItem
      // 
      this.accountTransactionsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Transactions;
      this.accountTransactionsMenuItem.Name = "accountTransactionsMenuItem";
      this.accountTransactionsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.accountTransactionsMenuItem.Text = "Transactions";
      this.accountTransactionsMenuItem.Click += new System.EventHandler(this.accountTransactionsMenuItem_Click);
      // 
      // soldHullMenuItem
      // 
      this.soldHullMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SoldHull;
      this.soldHullMenuItem.Name = "soldHullMenuItem";
      this.soldHullMenuItem.Size = new System.Drawing.Size(188, 22);
      this.soldHullMenuItem.Text = "Sold HullModels";
      this.soldHullMenuItem.Click += new System.EventHandler(this.soldHullMenuItem_Click);
      // 
      // soldMotorMenuItem
      // 
      this.soldMotorMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SoldMotor;
      this.soldMotorMenuItem.Name = "soldMotorMenuItem";
      this.soldMotorMenuItem.Size = new System.Drawing.Size(188, 22);
      this.soldMotorMenuItem.Text = "Sold MotorModels";
      this.soldMotorMenuItem.Click += new System.EventHandler(this.soldMotorMenuItem_Click);
      // 
      // soldPribeLianuItem
      // 
      this.soldPribeLianuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SoldTrade;
      this.soldPribeLianuItem.Name = "soldPribeLianuItem";
      this.soldPribeLianuItem.Size = new System.Drawing.Size(188, 22);
      this.soldPribeLianuItem.Text = "Sold Trade Ins";
      this.soldPribeLianuItem.Click += new System.EventHandler(this.soldPribeLianuItem_Click);
      // 
      // soldTrailerMenuItem
      // 
      this.soldTrailerMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SoldTrailer;
      this.soldTrailerMenuItem.Name = "soldTrailerMenuItem";
      this.soldTrailerMenuItem.Size = new System.Drawing.Size(188, 22);
      this.soldTrailerMenuItem.Text = "Sold Trailers";
      this.soldTrailerMenuItem.Click += new System.EventHandler(this.soldTrailerMenuItem_Click);
      // 
      // listDivider1
      // 
      this.listDivider1.Name = "listDivider1";
      this.listDivider1.Size = new System.Drawing.Size(185, 6);
      // 
      // inventoryMenuItem
      // 
      this.inventoryMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Inventory;
      this.inventoryMenuItem.Name = "inventoryMenuItem";
      this.inventoryMenuItem.Size = new System.Drawing.Size(188, 22);
      this.inventoryMenuItem.Text = "Inventory";
      this.inventoryMenuItem.Click += new System.EventHandler(this.inventoryMenuItem_Click);
      // 
      // engineComponentsMenuItem
      // 
      this.engineComponentsMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("engineComponentsMenuItem.Image")));
      this.engineComponentsMenuItem.Name = "engineComponentsMenuItem";
      this.engineComponentsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.engineComponentsMenuItem.Text = "Engine Components";
      this.engineComponentsMenuItem.Click += new System.EventHandler(this.engineComponentsMenuItem_Click);
      // 
      // hullModMenuItem
      // 
      this.hullModMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.HullModels;
      this.hullModMenuItem.Name = "hullModMenuItem";
      this.hullModMenuItem.Size = new System.Drawing.Size(188, 22);
      this.hullModMenuItem.Text = "Hull Models";
      this.hullModMenuItem.Click += new System.EventHandler(this.hullModMenuItem_Click);
      // 
      // motorModMenuItem
      // 
      this.motorModMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.MotorModels;
      this.motorModMenuItem.Name = "motorModMenuItem";
      this.motorModMenuItem.Size = new System.Drawing.Size(188, 22);
      this.motorModMenuItem.Text = "Motor Models";
      this.motorModMenuItem.Click += new System.EventHandler(this.motorModMenuItem_Click);
      // 
      // trailerMenuItem
      // 
      this.trailerMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditLog;
      this.trailerMenuItem.Name = "trailerMenuItem";
      this.trailerMenuItem.Size = new System.Drawing.Size(188, 22);
      this.trailerMenuItem.Text = "Trailers";
      this.trailerMenuItem.Click += new System.EventHandler(this.trailerMenuItem_Click);
      // 
      // partsMenuItem
      // 
      this.partsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditRules;
      this.partsMenuItem.Name = "partsMenuItem";
      this.partsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.partsMenuItem.Text = "Parts";
      this.partsMenuItem.Click += new System.EventHandler(this.partsMenuItem_Click);
      // 
      // salesOpportunitiesMenuItem
      // 
      this.salesOpportunitiesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.SalesOpportunities;
      this.salesOpportunitiesMenuItem.Name = "salesOpportunitiesMenuItem";
      this.salesOpportunitiesMenuItem.Size = new System.Drawing.Size(188, 22);
      this.salesOpportunitiesMenuItem.Text = "Sales Opportunities";
      this.salesOpportunitiesMenuItem.Click += new System.EventHandler(this.salesOpportunitiesMenuItem_Click);
      // 
      // projectsMenuItem
      // 
      this.projectsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Projects;
      this.projectsMenuItem.Name = "projectsMenuItem";
      this.projectsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.projectsMenuItem.Text = "Projects";
      this.projectsMenuItem.Click += new System.EventHandler(this.projectsMenuItem_Click);
      // 
      // meetingSummariesMenuItem
      // 
      this.meetingSummariesMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Updates;
      this.meetingSummariesMenuItem.Name = "meetingSummariesMenuItem";
      this.meetingSummariesMenuItem.Size = new System.Drawing.Size(188, 22);
      this.meetingSummariesMenuItem.Text = "Meeting Summaries";
      this.meetingSummariesMenuItem.Click += new System.EventHandler(this.meetingSummariesMenuItem_Click);
      // 
      // purchaseOrdersMenuItem
      // 
      this.purchaseOrdersMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.PurchaseOrders;
      this.purchaseOrdersMenuItem.Name = "purchaseOrdersMenuItem";
      this.purchaseOrdersMenuItem.Size = new System.Drawing.Size(188, 22);
      this.purchaseOrdersMenuItem.Text = "Purchase Orders";
      this.purchaseOrdersMenuItem.Click += new System.EventHandler(this.purchaseOrdersMenuItem_Click);
      // 
      // recreationalReportsMenuItem
      // 
      this.recreationalReportsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Reports;
      this.recreationalReportsMenuItem.Name = "recreationalReportsMenuItem";
      this.recreationalReportsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.recreationalReportsMenuItem.Text = "Recreational Reports";
      this.recreationalReportsMenuItem.Click += new System.EventHandler(this.recreationalReportsMenuItem_Click);
      // 
      // registrationsMenuItem
      // 
      this.registrationsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Registrations;
      this.registrationsMenuItem.Name = "registrationsMenuItem";
      this.registrationsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.registrationsMenuItem.Text = "Registrations";
      this.registrationsMenuItem.Click += new System.EventHandler(this.registrationsMenuItem_Click);
      // 
      // salesOrdersMenuItem
      // 
      this.salesOrdersMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Registrations;
      this.salesOrdersMenuItem.Name = "salesOrdersMenuItem";
      this.salesOrdersMenuItem.Size = new System.Drawing.Size(188, 22);
      this.salesOrdersMenuItem.Text = "Sales Orders";
      this.salesOrdersMenuItem.Click += new System.EventHandler(this.salesOrdersMenuItem_Click);
      // 
      // ticketsMenuItem
      // 
      this.ticketsMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Tickets;
      this.ticketsMenuItem.Name = "ticketsMenuItem";
      this.ticketsMenuItem.Size = new System.Drawing.Size(188, 22);
      this.ticketsMenuItem.Text = "Tickets";
      this.ticketsMenuItem.Click += new System.EventHandler(this.ticketsMenuItem_Click);
      // 
      // listDivider2
      // 
      this.listDivider2.Name = "listDivider2";
      this.listDivider2.Size = new System.Drawing.Size(185, 6);
      // 
      // invoicesMenu
      // 
      this.invoicesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.invoicesReceivablesMenuItem,
            this.invoicesPayablesMenuItem});
      this.invoicesMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Document;
      this.invoicesMenu.Name = "invoicesMenu";
      this.invoicesMenu.Size = new System.Drawing.Size(188, 22);
      this.invoicesMenu.Text = "Invoices";
      // 
      // invoicesReceivablesMenuItem
      // 
      this.invoicesReceivablesMenuItem.Name = "invoicesReceivablesMenuItem";
      this.invoicesReceivablesMenuItem.Size = new System.Drawing.Size(135, 22);
      this.invoicesReceivablesMenuItem.Text = "Receivables";
      this.invoicesReceivablesMenuItem.Click += new System.EventHandler(this.invoicesReceivablesMenuItem_Click);
      // 
      // invoicesPayablesMenuItem
      // 
      this.invoicesPayablesMenuItem.Name = "invoicesPayablesMenuItem";
      this.invoicesPayablesMenuItem.Size = new System.Drawing.Size(135, 22);
      this.invoicesPayablesMenuItem.Text = "Payables";
      this.invoicesPayablesMenuItem.Click += new System.EventHandler(this.invoicesPayablesMenuItem_Click);
      // 
      // paymentsMenu
      // 
      this.paymentsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.paymentsReceivablesMenuItem,
            this.paymentsPayablesMenuItem});
      this.paymentsMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Document;
      this.paymentsMenu.Name = "paymentsMenu";
      this.paymentsMenu.Size = new System.Drawing.Size(188, 22);
      this.paymentsMenu.Text = "Payments";
      // 
      // paymentsReceivablesMenuItem
      // 
      this.paymentsReceivablesMenuItem.Name = "paymentsReceivablesMenuItem";
      this.paymentsReceivablesMenuItem.Size = new System.Drawing.Size(135, 22);
      this.paymentsReceivablesMenuItem.Text = "Receivables";
      this.paymentsReceivablesMenuItem.Click += new System.EventHandler(this.paymentsReceivablesMenuItem_Click);
      // 
      // paymentsPayablesMenuItem
      // 
      this.paymentsPayablesMenuItem.Name = "paymentsPayablesMenuItem";
      this.paymentsPayablesMenuItem.Size = new System.Drawing.Size(135, 22);
      this.paymentsPayablesMenuItem.Text = "Payables";
      this.paymentsPayablesMenuItem.Click += new System.EventHandler(this.paymentsPayablesMenuItem_Click);
      // 
      // listDivider3
      // 
      this.listDivider3.Name = "listDivider3";
      this.listDivider3.Size = new System.Drawing.Size(185, 6);
      // 
      // toolbarBankLedgersMenuItem
      // 
      this.toolbarBankLedgersMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.BankLedger;
      this.toolbarBankLedgersMenuItem.Name = "toolbarBankLedgersMenuItem";
      this.toolbarBankLedgersMenuItem.Size = new System.Drawing.Size(188, 22);
      this.toolbarBankLedgersMenuItem.Text = "Bank Ledgers";
      this.toolbarBankLedgersMenuItem.Click += new System.EventHandler(this.toolbarBankLedgersMenuItem_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      // 
      // btnScreenshot
      // 
      this.btnScreenshot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnScreenshot.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Screenshot;
      this.btnScreenshot.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnScreenshot.Name = "btnScreenshot";
      this.btnScreenshot.Size = new System.Drawing.Size(23, 22);
      this.btnScreenshot.Text = "Screen Shot";
      this.btnScreenshot.Click += new System.EventHandler(this.btnScreenshot_Click);
      // 
      // toolbarAuditMenu
      // 
      this.toolbarAuditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mostRecentlyUsedAuditMenuItem,
            this.auditRulesMenuItem1,
            this.toolStripSeparator7,
            this.auditViewer1MenuItem,
            this.auditViewer2MenuItem});
      this.toolbarAuditMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditLog;
      this.toolbarAuditMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarAuditMenu.Name = "toolbarAuditMenu";
      this.toolbarAuditMenu.Size = new System.Drawing.Size(95, 22);
      this.toolbarAuditMenu.Text = "Audit";
      // 
      // mostRecentlyUsedAuditMenuItem
      // 
      this.mostRecentlyUsedAuditMenuItem.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditLog;
      this.mostRecentlyUsedAuditMenuItem.Name = "mostRecentlyUsedAuditMenuItem";
      this.mostRecentlyUsedAuditMenuItem.Size = new System.Drawing.Size(181, 22);
      this.mostRecentlyUsedAuditMenuItem.Text = "Audit";
      this.mostRecentlyUsedAuditMenuItem.Click += new System.EventHandler(this.mostRecentlyUsedAuditMenuItem_Click);
      // 
      // auditRulesMenuItem1
      // 
      this.auditRulesMenuItem1.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.AuditRules;
      this.auditRulesMenuItem1.Name = "auditRulesMenuItem1";
      this.auditRulesMenuItem1.Size = new System.Drawing.Size(181, 22);
      this.auditRulesMenuItem1.Text = "Audit Rules";
      this.auditRulesMenuItem1.Click += new System.EventHandler(this.auditRulesMenuItem1_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(178, 6);
      // 
      // auditViewer1MenuItem
      // 
      this.auditViewer1MenuItem.Name = "auditViewer1MenuItem";
      this.auditViewer1MenuItem.Size = new System.Drawing.Size(181, 22);
      this.auditViewer1MenuItem.Text = "Audit Report";
      this.auditViewer1MenuItem.Click += new System.EventHandler(this.auditViewer1MenuItem_Click);
      // 
      // auditViewer2MenuItem
      // 
      this.auditViewer2MenuItem.Name = "auditViewer2MenuItem";
      this.auditViewer2MenuItem.Size = new System.Drawing.Size(181, 22);
      this.auditViewer2MenuItem.Text = "Test Audit";
      this.auditViewer2MenuItem.Click += new System.EventHandler(this.auditViewer2MenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
      // 
      // toolbarWeblinksMenu
      // 
      this.toolbarWeblinksMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarWebLinksMenuItem,
            this.toolStripSeparator9,
            this.toolbarListMenuItem});
      this.toolbarWeblinksMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.WebLinks;
      this.toolbarWeblinksMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarWeblinksMenu.Name = "toolbarWeblinksMenu";
      this.toolbarWeblinksMenu.Size = new System.Drawing.Size(66, 22);
      this.toolbarWeblinksMenu.Text = "Links";
      this.toolbarWeblinksMenu.ButtonClick += new System.EventHandler(this.toolbarWeblinksMenu_ButtonClick);
      // 
      // toolbarWebLinksMenuItem
      // 
      this.toolbarWebLinksMenuItem.Name = "toolbarWebLinksMenuItem";
      this.toolbarWebLinksMenuItem.Size = new System.Drawing.Size(138, 22);
      this.toolbarWebLinksMenuItem.Text = "&Web Links";
      this.toolbarWebLinksMenuItem.Click += new System.EventHandler(this.toolbarWebLinksMenuItem_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(135, 6);
      // 
      // toolbarListMenuItem
      // 
      this.toolbarListMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarModelsListMenuItem});
      this.toolbarListMenuItem.Name = "toolbarListMenuItem";
      this.toolbarListMenuItem.Size = new System.Drawing.Size(138, 22);
      this.toolbarListMenuItem.Text = "List";
      // 
      // toolbarModelsListMenuItem
      // 
      this.toolbarModelsListMenuItem.Name = "toolbarModelsListMenuItem";
      this.toolbarModelsListMenuItem.Size = new System.Drawing.Size(148, 22);
      this.toolbarModelsListMenuItem.Text = "Model &List";
      this.toolbarModelsListMenuItem.Click += new System.EventHandler(this.toolbarModelsListMenuItem_Click);
      // 
      // processesButton
      // 
      this.processesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.processesButton.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Processes;
      this.processesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.processesButton.Name = "processesButton";
      this.processesButton.Size = new System.Drawing.Size(23, 22);
      this.processesButton.Text = "Processes";
      this.processesButton.Click += new System.EventHandler(this.processesButton_Click);
      // 
      // historyButton
      // 
      this.historyButton.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.History;
      this.historyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.historyButton.Name = "historyButton";
      this.historyButton.Size = new System.Drawing.Size(88, 22);
      this.historyButton.Text = "History";
      this.historyButton.Click += new System.EventHandler(this.historyButton_Click);
      // 
      // toolbarTicketCategoriesSeparator
      // 
      this.toolbarTicketCategoriesSeparator.Name = "toolbarTicketCategoriesSeparator";
      this.toolbarTicketCategoriesSeparator.Size = new System.Drawing.Size(6, 25);
      // 
      // toolbarQuickBooksMenu
      // 
      this.toolbarQuickBooksMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbarQuickBooksExportMenuItem,
            this.toolbarQuickBooksImportMenuItem,
            this.toolStripSeparator10,
            this.toolbarQuickBooksSettingsMenuItem});
      this.toolbarQuickBooksMenu.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.QuickBooks;
      this.toolbarQuickBooksMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolbarQuickBooksMenu.Name = "toolbarQuickBooksMenu";
      this.toolbarQuickBooksMenu.Size = new System.Drawing.Size(97, 22);
      this.toolbarQuickBooksMenu.Text = "QuickBooks";
      // 
      // toolbarQuickBooksExportMenuItem
      // 
      this.toolbarQuickBooksExportMenuItem.Name = "toolbarQuickBooksExportMenuItem";
      this.toolbarQuickBooksExportMenuItem.Size = new System.Drawing.Size(222, 22);
      this.toolbarQuickBooksExportMenuItem.Text = "Export";
      this.toolbarQuickBooksExportMenuItem.Click += new System.EventHandler(this.toolbarQuickBooksExportMenuItem_Click);
      // 
      // toolbarQuickBooksImportMenuItem
      // 
      this.toolbarQuickBooksImportMenuItem.Name = "toolbarQuickBooksImportMenuItem";
      this.toolbarQuickBooksImportMenuItem.Size = new System.Drawing.Size(222, 22);
      this.toolbarQuickBooksImportMenuItem.Text = "Import";
      this.toolbarQuickBooksImportMenuItem.Click += new System.EventHandler(this.toolbarQuickBooksImportMenuItem_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(219, 6);
      // 
      // toolbarQuickBooksSettingsMenuItem
      // 
      this.toolbarQuickBooksSettingsMenuItem.Name = "toolbarQuickBooksSettingsMenuItem";
      this.toolbarQuickBooksSettingsMenuItem.Size = new System.Drawing.Size(222, 22);
      this.toolbarQuickBooksSettingsMenuItem.Text = "Settings";
      this.toolbarQuickBooksSettingsMenuItem.Click += new System.EventHandler(this.toolbarQuickBooksSettingsMenuItem_Click);
      // 
      // bandDivider
      // 
      this.bandDivider.Name = "bandDivider";
      this.bandDivider.Size = new System.Drawing.Size(6, 25);
      // 
      // accountBalanceLabel
      // 
      this.accountBalanceLabel.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Balance;
      this.accountBalanceLabel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.accountBalanceLabel.Name = "accountBalanceLabel";
      this.accountBalanceLabel.Size = new System.Drawing.Size(22, 22);
      this.accountBalanceLabel.Text = "Balance";
      // 
      // searchLabel
      // 
      this.searchLabel.Name = "searchLabel";
      this.searchLabel.Size = new System.Drawing.Size(61, 22);
      this.searchLabel.Text = "Search: ";
      // 
      // FindAccountTextBox
      // 
      this.FindAccountTextBox.AutoToolTip = true;
      this.FindAccountTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FindAccountTextBox.Name = "FindAccountTextBox";
      this.FindAccountTextBox.Size = new System.Drawing.Size(116, 25);
      this.FindAccountTextBox.TextCharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.FindAccountTextBox.ToolTipText = "Search by Account Series No, Name, Address, or City";
      this.FindAccountTextBox.WatermarkText = "Search by Account Series No, Name, Address, or City";
      this.FindAccountTextBox.Enter += new System.EventHandler(this.FindAccountTextBox_Enter);
      this.FindAccountTextBox.Leave += new System.EventHandler(this.FindAccountTextBox_Leave);
      this.FindAccountTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FindAccountTextBox_KeyPress);
      // 
      // FindAccountButton
      // 
      this.FindAccountButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.FindAccountButton.Image = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.Find;
      this.FindAccountButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.FindAccountButton.Name = "FindAccountButton";
      this.FindAccountButton.Size = new System.Drawing.Size(23, 22);
      this.FindAccountButton.Text = "Find Account";
      this.FindAccountButton.ToolTipText = "Find Account";
      this.FindAccountButton.Click += new System.EventHandler(this.FindAccountButton_Click);
      // 
      // comparativeRateMenu
      // 
      this.comparativeRateMenu.Name = "comparativeRateMenu";
      this.comparativeRateMenu.Size = new System.Drawing.Size(211, 22);
      this.comparativeRateMenu.Text = "Comparative Rates";
      this.comparativeRateMenu.Click += new System.EventHandler(this.comparativeRateMenu_Click);
      // 
      // Home
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
      this.ClientSize = new System.Drawing.Size(1125, 786);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.toolStrip);
      this.Controls.Add(this.menuStrip);
      this.MainMenuStrip = this.menuStrip;
      this.MinimumSize = new System.Drawing.Size(1141, 825);
      this.Name = "Home";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Elbelio";
      this.Shown += new System.EventHandler(this.Home_Shown);
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.appPanelTop.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.titleLogo)).EndInit();
      this.titlePanel.ResumeLayout(false);
      this.panel6.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mcLogo)).EndInit();
      this.panel9.ResumeLayout(false);
      this.cascadeAction.ResumeLayout(false);
      this.tileAction.ResumeLayout(false);
      this.minimizeAction.ResumeLayout(false);
      this.companyPanel.ResumeLayout(false);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
      // Moved here from Home.cs: the menu of this other product, which Home.cs set up.
    private MenuStrip mainMenuStrip;
    private Panel panelToolbar;
    private ToolStrip mainToolStrip;
    private AppPanel appPanelBanner;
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
    private Panel panel3;
    private Panel panel4;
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
    private ToolStripMenuItem maintenanceToolStripMenuItem;
    private ToolStripMenuItem maintenanceToolStripMenuItem1;
    private ToolStripMenuItem maintenanceToolStripMenuItem2;
    private ToolStripSeparator toolStripSeparator15;
    private ToolStripMenuItem maintenanceToolStripMenuItem3;
    private ToolStripSeparator toolStripSeparator16;
    private ToolStripMenuItem maintenanceToolStripMenuItem4;
    private ToolStripMenuItem maintenanceToolStripMenuItem5;
    private ToolStripMenuItem diagramsToolStripMenuItem;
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

    partial void HideLiteEditionMenuItems()
    {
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
    }

    partial void BindMenuItems(DOLicense lOwnerLicence)
    {
            DOConfigGeneral lConfigCompany = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

            // Both add-vehicle entries use the icon of the company's default vehicle class.
            this.toolStripSplitButtonAddAsset.Image = (Image)this.GetVehicleBitmap(lConfigCompany.DefaultVehicleClass);
            this.toolStripMenuItemAddVehicle.Image = (Image)this.GetVehicleBitmap(lConfigCompany.DefaultVehicleClass);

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
    }
  }
}
