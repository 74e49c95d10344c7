/*
 * Draws a vertical strip of 48-pixel tab buttons, some with a quick-action context menu, and turns
 * clicks into tab changes or commands. A tab click goes through SetActiveTabHeader, which raises
 * the cancellable TabChanging event, greys the old tab, whitens the new one, stores it in
 * _ActiveTabHeader and raises TabChanged. A menu click wraps a fixed command, or a vehicle
 * template's command, in CommandEventArgs and hands it to OnCommandInvoked. Bind runs after
 * construction and can run again: it reloads the vehicle templates into the Vehicles menu, enables
 * menu items by security right, and hides the Opportunities tab for one edition. A Layout handler
 * widens the strip while a vertical scrollbar shows.
 */
namespace Welvorio.RichClient.MC3Controls.View.Base
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using GarveRo.Core.DataObjects;
  using Welvorio.Utilities.BusinessUtilities.Events;
  using Welvorio.Package.Core.DataObjects;
  using System.Windows.Forms;
  using System.Drawing;

  public class TabHeaderStrip : AppViewBase
  {
    #region Fields

    /// <summary>
    /// Owns the five ContextMenuStrips, which are created with it as their container, so disposing
    /// it in Dispose releases them.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Each TabHeaderItem is tied to one TabHeaderEnum value in GetTabHeaderItem, and each Panel is
    /// a 2-pixel divider docked between two tabs.
    /// </summary>
    private TabHeaderItem miHome;
    private Panel pnlHomeDivider;
    private Panel pnlVehicleDivider;
    private TabHeaderItem miCatalog;
    /// <summary>
    /// Quick-action menu of the Vehicles tab; Bind appends one AppMenuItem per vehicle template
    /// after its seven designer items.
    /// </summary>
    private ContextMenuStrip ctxVehicles;
    private ToolStripMenuItem mnuRVListing;
    private Panel pnlContactDivider;
    private TabHeaderItem miContacts;
    private Panel pnlSalesDivider;
    private TabHeaderItem miSales;
    private Panel pnlExportDivider;
    /// <summary>
    /// Tab mapped to TabHeaderEnum.Export, whose click handler is miExport_Click.
    /// </summary>
    private TabHeaderItem mioHermes;
    private Panel pnlReportsDivider;
    private TabHeaderItem miReports;
    private ContextMenuStrip ctxContacts;
    private ToolStripMenuItem mnuSendEmail;
    private ToolStripMenuItem mnuGotoEmails;
    private ContextMenuStrip ctxSales;
    private ToolStripMenuItem mnuNewDeal;
    private ToolStripMenuItem mnuSendText;
    private ToolStripMenuItem mnuGotoText;
    /// <summary>
    /// Parent of the Email and Text Message entries in the Contacts menu; it has no click handler
    /// of its own, and the same holds for mnuGoto.
    /// </summary>
    private ToolStripMenuItem mnuSend;
    private ToolStripMenuItem mnuGoto;
    private ToolStripMenuItem mnuImportCrmContacts;
    private ToolStripMenuItem mnuNewCrmContact;
    private ToolStripMenuItem mnuNewAppointment;
    private Panel pnlOpportunityDivider;
    private TabHeaderItem miOpportunities;
    private ContextMenuStrip ctxOpportunities;
    private ToolStripMenuItem mnuNewOpportunity;
    private ToolStripMenuItem mnuNewLead;
    private ToolStripMenuItem mnuNewLeadsCampaign;
    private ToolStripMenuItem mnuNewCampaignTemplate;
    private ToolStripMenuItem mnuNewGroup;
    private ToolStripMenuItem mnuLeadQueue;
    private Panel pnlDealerZoneDivider;
    private TabHeaderItem tlbiDealZone;
    private Panel pnlTelvaRexDivider;
    private ToolStripMenuItem mnuClearCampaignLeadSearch;
    private ToolStripMenuItem mnuNewCustomerNote;
    private ToolStripMenuItem mnuSalesDashboard;
    private ToolStripMenuItem mnuNewTask;
    private ToolStripMenuItem mnuNewDocument;
    private ToolStripMenuItem mnuPendingActivities;
    private ToolStripMenuItem mnuOtb;
    private ToolStripMenuItem mnuPerformanceReports;
    private ToolStripMenuItem mnuCampaignReports;
    private ToolStripMenuItem mnuMyActivity;
    private ToolStripMenuItem mnuMasterActivity;
    private TabHeaderItem miTelvaRex;
    private TabHeaderItem miDorsaFen;
    private ContextMenuStrip ctxDorsaFen;
    private ToolStripMenuItem mnuFinanceDealerDesk;
    private ToolStripMenuItem mnuFinanceApp;

    #endregion

    #region Events

    /// <summary>
    ///   Occurs when the  <see cref = "ActiveTabHeader" /> property is changed.
    /// </summary>
    public event TabChangedEventHandler TabChanged;

    /// <summary>
    ///   Occurs before the  <see cref = "ActiveTabHeader" />  property is changed.
    /// </summary>
    public event TabChangingEventHandler TabChanging;

    #endregion

    #region Private Constants

    /// <summary>
    /// Pixels added to the strip's width while a vertical scrollbar is showing.
    /// </summary>
    private const int _ScrollAdjust = 20;

    #endregion

    #region Private Fields

    /// <summary>
    /// True while the _ScrollAdjust pixels are applied to the width, so ScrollerLayout adds and
    /// removes them exactly once per change of scrollbar state.
    /// </summary>
    private bool _ScrollAdjusted;
    /// <summary>
    /// Backing field for ActiveTabHeader; SetActiveTabHeader is the only code that assigns it.
    /// </summary>
    private TabHeaderEnum _ActiveTabHeader;

    #endregion

    #region Public Methods

    /// <summary>
    ///   Initializes a new instance of the <see cref = "TabHeaderStrip" /> class.
    /// </summary>
    public TabHeaderStrip() => this.InitializeComponent();

    public override void Bind(DOBase doBase)
    {
      // The general configuration's DefaultVehicleClass chooses the large bitmap that replaces the
      // designer image of the Vehicles tab.
      var config = this.GetBFEnvironment(this.CurrentUserContext)
                       .SelectConfigGeneral();
      this.miCatalog.BackgroundImage = this.GetVehicleBitmapLarge(
          config.DefaultVehicleClass);

      // Walks backwards so RemoveAt never shifts an item that has not been checked yet. Only
      // AppMenuItem and AppMenuSeparator entries are removed; the designer items are plain
      // ToolStripMenuItem instances and stay. A second Bind therefore replaces the template
      // entries instead of adding duplicates.
      for (var i = this.ctxVehicles.Items.Count - 1; i >= 0; i--)
      {
        if (this.ctxVehicles.Items[i] as AppMenuItem != null ||
            this.ctxVehicles.Items[i] as AppMenuSeparator != null)
        {
          this.ctxVehicles.Items.RemoveAt(i);
        }
      }

      var vehicleTemplates = this.GetBFVehicle(this.CurrentUserContext)
                                 .SelectVehicleTemplates(false, true);

      // The separator is added only when at least one template exists. With three templates, the
      // menu ends with a separator and three template entries after the designer items.
      if (vehicleTemplates.Count > 0)
      {
        this.ctxVehicles.Items.Add(new AppMenuSeparator());
        foreach (DOVehicleTemplate template in vehicleTemplates)
        {
          // The command string is PREFIX_VehicleTemplateMenuItem with the template id appended;
          // OnMenuClicked later passes it on unchanged.
          var temp = new AppMenuItem(template.MenuCaption,
              Commands.PREFIX_VehicleTemplateMenuItem +
              template.VehicleTemplateId);
          // A template entry is enabled only if the user holds RvListVehicleTemplates.
          temp.Enabled = this.HasSecurityRight(
              SecurityRight.RvListVehicleTemplates);
          // All template entries share OnMenuClicked, which reads each entry's own Command instead
          // of using a fixed one.
          temp.Click += this.OnMenuClicked;
          this.ctxVehicles.Items.Add(temp);
        }
      }

      // Each menu item's enabled state is set from the security right given beside it.
      // ReviewToolStrip is then called once per menu, after all of that menu's items have been
      // set.
      this.SetMenuItemEnabled(this.mnuRVListing,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuImportCrmContacts,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuNewCrmContact,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuNewAppointment,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuNewTask,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuNewDocument,
          SecurityRight.RvListVehicleTemplates);
      this.SetMenuItemEnabled(this.mnuNewCustomerNote,
          SecurityRight.RvListVehicleTemplates);

      this.ReviewToolStrip(this.ctxVehicles);

      this.SetMenuItemEnabled(this.mnuNewOpportunity,
          SecurityRight.OppCreate);
      this.SetMenuItemEnabled(this.mnuLeadQueue,
          SecurityRight.OppLeadQueue);
      this.SetMenuItemEnabled(this.mnuClearCampaignLeadSearch,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuNewLead,
          SecurityRight.OppCreateLead);
      this.SetMenuItemEnabled(this.mnuSalesDashboard,
          SecurityRight.OppSalesDashboard);
      this.SetMenuItemEnabled(this.mnuNewLeadsCampaign,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuNewCampaignTemplate,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuNewGroup,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuPendingActivities,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuOtb,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuPerformanceReports,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuMyActivity,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuMasterActivity,
          SecurityRight.OppEdit);
      this.SetMenuItemEnabled(this.mnuCampaignReports,
          SecurityRight.OppEdit);

      this.ReviewToolStrip(this.ctxOpportunities);

      this.SetMenuItemEnabled(this.mnuSendEmail,
          SecurityRight.CrmEditImportContacts);
      this.SetMenuItemEnabled(this.mnuSendText,
          SecurityRight.CrmEditImportContacts);
      this.SetMenuItemEnabled(this.mnuGotoEmails,
          SecurityRight.CrmEditImportContacts);
      this.SetMenuItemEnabled(this.mnuGotoText,
          SecurityRight.CrmEditImportContacts);

      this.ReviewToolStrip(this.ctxContacts);

      this.SetMenuItemEnabled(this.mnuNewDeal,
          SecurityRight.SalSaleViewAndXferManager);

      this.ReviewToolStrip(this.ctxSales);

      // In the UsedCarCow edition the Opportunities tab and its divider are hidden together, so
      // the strip leaves no empty gap.
      if (CachedLicense.ElbelioEdition == ElbelioEdition.UsedCarCow)
      {
        this.miOpportunities.Visible = false;
        this.pnlOpportunityDivider.Visible = false;
      }
    }

    /// <summary>
    ///   Gets the  <see cref = "TabHeaderEnum" />  of the currently active tab.
    /// </summary>
    /// <value> The  <see cref = "TabHeaderEnum" />  of the currently active tab. </value>
    public TabHeaderEnum ActiveTabHeader => this._ActiveTabHeader;

    /// <summary>
    ///   Sets the currently ActiveTabHeader.
    /// </summary>
    /// <param name = "value"> The new <see cref = "TabHeaderEnum" /> of the tab to become active. </param>
    /// <param name = "currentDataObject">The current data object.</param>
    /// <param name="customField1"></param>
    public void SetActiveTabHeader(TabHeaderEnum value, DOBase currentDataObject, string customField1)
    {
      // Selecting the tab that is already active does nothing unless customField1 holds non-blank
      // text. With a non-blank value, both events fire again for the same tab; the tab is greyed
      // and then whitened, so it ends up white.
      if (this.ActiveTabHeader != value || !string.IsNullOrWhiteSpace(customField1))
      {
        // Call tag changing if any event handler attached.
        if (this.TabChanging != null)
        {
          var changingArgs = new TabChangingEventArgs(value);
          // Handlers can set Cancel to veto the change; returning here leaves the active tab, its
          // colours and TabChanged untouched.
          this.TabChanging(this, changingArgs);

          // Check the cancel bool.
          if (changingArgs.Cancel)
          {
            return;
          }
        }

        // Disable any currently active tab header.
        var currentTabeHeader = this.GetTabHeaderItem(this.ActiveTabHeader);
        // The old tab must be recoloured before _ActiveTabHeader changes, because the lookup is
        // keyed on the current value. A value with no mapped tab gives null and skips the
        // recolour.
        if (currentTabeHeader != null)
        {
          // Grey (200,200,200) is the inactive colour, matching the TabColor each tab gets in
          // InitializeComponent.
          currentTabeHeader.TabColor = Color.FromArgb(200, 200, 200);
        }

        // Update the new properties.
        this._ActiveTabHeader = value;
        var newTabheader = this.GetTabHeaderItem(value);
        if (newTabheader != null)
        {
          // White (255,255,255) marks the active tab.
          newTabheader.TabColor = Color.FromArgb(255, 255, 255);
        }

        this.Refresh();   // Force the visual updates to cascade.

        // Call tag changed if any events updates.
        if (this.TabChanged != null)
        {
          // TabChanged carries the new tab together with the caller's data object and
          // customField1; the tab-click handlers pass null and an empty string.
          this.TabChanged(this, new TabChangedEventArgs(this.ActiveTabHeader, currentDataObject, customField1));
        }
      }
    }

    /// <summary>
    ///   Gets the TabHeaderItem for a TabHeaderEnum coordinate.
    /// </summary>
    /// <param name = "value"> The TabHeaderEnum  </param>
    /// <returns> </returns>
    private TabHeaderItem GetTabHeaderItem(TabHeaderEnum value)
    {
      TabHeaderItem item;

      // Any TabHeaderEnum value not listed falls to default and yields null, and both callers in
      // SetActiveTabHeader test for that.
      switch (value)
      {
        case TabHeaderEnum.Home:
          item = this.miHome;
          break;

        case TabHeaderEnum.Vehicles:
          item = this.miCatalog;
          break;

        case TabHeaderEnum.Contacts:
          item = this.miContacts;
          break;

        case TabHeaderEnum.Sales:
          item = this.miSales;
          break;

        case TabHeaderEnum.Opportunities:
          item = this.miOpportunities;
          break;

        case TabHeaderEnum.Export:
          item = this.mioHermes;
          break;

        case TabHeaderEnum.Reports:
          item = this.miReports;
          break;

        case TabHeaderEnum.Dealerzone:
          item = this.tlbiDealZone;
          break;

        case TabHeaderEnum.TelvaRex:
          item = this.miTelvaRex;
          break;

        case TabHeaderEnum.DorsaFen:
          item = this.miDorsaFen;
          break;

        default:
          item = null;
          break;
      }

      return item;
    }

    #endregion

    #region Public Event Handlers

    /// <summary>
    /// Tab clicks pass a null data object and an empty customField1, so clicking the tab that is
    /// already active changes nothing and raises no event.
    /// </summary>
    private void miHome_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Home, null, string.Empty);

    private void miCatalog_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Vehicles, null, string.Empty);

    private void miContacts_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Contacts, null, string.Empty);

    private void miSales_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Sales, null, string.Empty);

    private void miOpportunities_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Opportunities, null, string.Empty);

    private void miExport_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Export, null, string.Empty);

    private void miReports_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Reports, null, string.Empty);

    private void tlbiDealZone_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.Dealerzone, null, string.Empty);

    private void miTelvaRex_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.TelvaRex, null, string.Empty);

    private void tlbiDorsaFen_Click(object sender,
        EventArgs e) => this.SetActiveTabHeader(
        TabHeaderEnum.DorsaFen, null, string.Empty);

    /// <summary>
    /// This handler and the fixed-command menu handlers below each wrap one Commands value in
    /// CommandEventArgs and raise it through OnCommandInvoked, with this strip as the sender.
    /// </summary>
    private void mnuRVListing_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.RvListing);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewDeal_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuVehicleSearch);
      this.OnCommandInvoked(this, args);
    }

    private void mnuImportCrmContacts_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmContactImport);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewCrmContact_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmContactCreate);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewOpportunity_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuNewOpportunity);
      this.OnCommandInvoked(this, args);
    }

    /// <summary>
    /// Shared by the vehicle template entries added in Bind. A sender that is not an AppMenuItem
    /// raises no command.
    /// </summary>
    private void OnMenuClicked(object sender,
        EventArgs e)
    {
      var item = sender as AppMenuItem;
      if (item != null)
      {
        var args = new CommandEventArgs(item.Command);
        this.OnCommandInvoked(this, args);
      }
    }

    private void mnuNewDocument_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmNewDocument);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewAppointment_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmNewAppointment);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewTask_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmNewTask);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewCustomerNote_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmNewCustomerNote);
      this.OnCommandInvoked(this, args);
    }

    private void mnuClearCampaignLeadSearch_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuClearLeadSearch);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewLead_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuNewLead);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewGroup_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuNewGroup);
      this.OnCommandInvoked(this, args);
    }

    private void mnuLeadQueue_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuLeadsQueue);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewLeadsCampaign_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuNewCampaign);
      this.OnCommandInvoked(this, args);
    }

    private void mnuNewCampaignTemplate_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuNewCampaignTemplate);
      this.OnCommandInvoked(this, args);
    }

    private void mnuMyActivity_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuMyActivity);
      this.OnCommandInvoked(this, args);
    }

    private void mnuMasterActivity_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuMasterActivity);
      this.OnCommandInvoked(this, args);
    }

    private void mnuPendingActivities_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuPendingActivities);
      this.OnCommandInvoked(this, args);
    }

    private void mnuSalesDashboard_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuSalesDashboard);
      this.OnCommandInvoked(this, args);
    }

    private void mnuOtb_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuOutTheBuildingRep);
      this.OnCommandInvoked(this, args);
    }

    private void mnuPerformanceReports_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuPerformanceReports);
      this.OnCommandInvoked(this, args);
    }

    private void mnuCampaignReports_Click(object sender,
        EventArgs e)
    {
      var args = new CommandEventArgs(Commands.SaleMenuCampaignReport);
      this.OnCommandInvoked(this, args);
    }

    private void mnuSendEmail_Click(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmSendEmail);
      this.OnCommandInvoked(this, args);
    }

    private void mnuSendText_Click(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmSendText);
      this.OnCommandInvoked(this, args);
    }

    private void mnuGotoEmails_Click(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmGotoEmails);
      this.OnCommandInvoked(this, args);
    }

    private void mnuGotoText_Click(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CrmGotoText);
      this.OnCommandInvoked(this, args);
    }

    private void mnuFinanceApp_Click(object sender, EventArgs e)
    {
      var args = new CommandEventArgs(Commands.CreditAppFinancialApp);
      this.OnCommandInvoked(this, args);
    }

    /// <summary>
    /// Same pattern as the other menu handlers, written as a single call.
    /// </summary>
    private void mnuFinanceDealerDesk_Click(object sender, EventArgs e)
    {
      this.OnCommandInvoked(this, new CommandEventArgs(Commands.CreditAppDealerDesk));
    }

    #endregion

    #region Overrides

    #region BindNotifications

    /// <summary>
    ///   Binds the specified <see cref = "DOBaseCollection" /> to this view.
    /// </summary>
    /// <param name = "notifications">
    ///   The <see cref = "DOBaseCollection" /> that will be bound to this view.
    /// </param>
    public void BindNotifications(
        DOBaseCollection notifications)
    {
      // Notifications go only to the Home tab.
      this.miHome.BindNotifications(notifications);
    }

    #endregion

    /// <summary>
    ///   Handles the layout event to capture when a vertical scrollbar has appeared.  This
    ///   is necessary because the SystemInformation.VerticalScrollerBarWidth property is
    ///   not dynamic, but rather static until the application is restarted.  Therefore this
    ///   handler will adjust the size of the control so that the scrollbar does not encroach
    ///   on the tab buttons.
    /// </summary>
    /// <param name = "sender"> The sender. </param>
    /// <param name = "e"> The e. </param>
    private void ScrollerLayout(object sender,
        LayoutEventArgs e)
    {
      // Example: a 48-wide strip becomes 68 when a scrollbar appears and goes back to 48 when it
      // disappears.
      if (this.VScroll)
      {
        // Resizing can cause another layout pass; the flag makes that pass do nothing instead of
        // widening the strip again.
        if (!this._ScrollAdjusted)
        {
          this.Size = new Size(this.Width + TabHeaderStrip._ScrollAdjust,
              this.Height);
          this._ScrollAdjusted = true;
        }
      }
      else
      {
        if (this._ScrollAdjusted)
        {
          this.Size = new Size(
              this.Width - TabHeaderStrip._ScrollAdjust, this.Height);
          this._ScrollAdjusted = false;
        }
      }
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> disposing </param>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only when disposing is true; base.Dispose is called in
      // both cases.
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Every button and divider docks to the top, and controls added later are docked above earlier
    /// ones. That is why the Controls.Add calls run from DorsaFen up to Home: reversing them
    /// would turn the strip upside down. Each tab is 48 high and each divider 2, so tabs begin
    /// every 50 pixels.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      this.pnlHomeDivider = new Panel();
      this.pnlVehicleDivider = new Panel();
      this.ctxVehicles = new ContextMenuStrip(this.components);
      this.mnuRVListing = new ToolStripMenuItem();
      this.mnuImportCrmContacts = new ToolStripMenuItem();
      this.mnuNewCrmContact = new ToolStripMenuItem();
      this.mnuNewAppointment = new ToolStripMenuItem();
      this.mnuNewTask = new ToolStripMenuItem();
      this.mnuNewDocument = new ToolStripMenuItem();
      this.mnuNewCustomerNote = new ToolStripMenuItem();
      this.pnlContactDivider = new Panel();
      this.pnlSalesDivider = new Panel();
      this.pnlExportDivider = new Panel();
      this.pnlReportsDivider = new Panel();
      this.ctxContacts = new ContextMenuStrip(this.components);
      this.mnuSend = new ToolStripMenuItem();
      this.mnuSendEmail = new ToolStripMenuItem();
      this.mnuSendText = new ToolStripMenuItem();
      this.mnuGoto = new ToolStripMenuItem();
      this.mnuGotoEmails = new ToolStripMenuItem();
      this.mnuGotoText = new ToolStripMenuItem();
      this.ctxSales = new ContextMenuStrip(this.components);
      this.mnuNewDeal = new ToolStripMenuItem();
      this.pnlOpportunityDivider = new Panel();
      this.ctxOpportunities = new ContextMenuStrip(this.components);
      this.mnuNewLeadsCampaign = new ToolStripMenuItem();
      this.mnuNewLead = new ToolStripMenuItem();
      this.mnuSalesDashboard = new ToolStripMenuItem();
      this.mnuNewCampaignTemplate = new ToolStripMenuItem();
      this.mnuClearCampaignLeadSearch = new ToolStripMenuItem();
      this.mnuNewOpportunity = new ToolStripMenuItem();
      this.mnuLeadQueue = new ToolStripMenuItem();
      this.mnuNewGroup = new ToolStripMenuItem();
      this.mnuPendingActivities = new ToolStripMenuItem();
      this.mnuOtb = new ToolStripMenuItem();
      this.mnuPerformanceReports = new ToolStripMenuItem();
      this.mnuMyActivity = new ToolStripMenuItem();
      this.mnuMasterActivity = new ToolStripMenuItem();
      this.mnuCampaignReports = new ToolStripMenuItem();
      this.pnlDealerZoneDivider = new Panel();
      this.pnlTelvaRexDivider = new Panel();
      this.ctxDorsaFen = new ContextMenuStrip(this.components);
      this.mnuFinanceApp = new ToolStripMenuItem();
      this.mnuFinanceDealerDesk = new ToolStripMenuItem();
      this.miDorsaFen = new TabHeaderItem();
      this.miTelvaRex = new TabHeaderItem();
      this.tlbiDealZone = new TabHeaderItem();
      this.miReports = new TabHeaderItem();
      this.mioHermes = new TabHeaderItem();
      this.miSales = new TabHeaderItem();
      this.miContacts = new TabHeaderItem();
      this.miOpportunities = new TabHeaderItem();
      this.miCatalog = new TabHeaderItem();
      this.miHome = new TabHeaderItem();
      this.ctxVehicles.SuspendLayout();
      this.ctxContacts.SuspendLayout();
      this.ctxSales.SuspendLayout();
      this.ctxOpportunities.SuspendLayout();
      this.ctxDorsaFen.SuspendLayout();
      this.SuspendLayout();
      //
      // pnlHomeDivider
      //
      this.pnlHomeDivider.Dock = DockStyle.Top;
      this.pnlHomeDivider.Location = new Point(0, 48);
      this.pnlHomeDivider.Name = "pnlHomeDivider";
      this.pnlHomeDivider.Size = new Size(48, 2);
      this.pnlHomeDivider.TabIndex = 3;
      //
      // pnlVehicleDivider
      //
      this.pnlVehicleDivider.Dock = DockStyle.Top;
      this.pnlVehicleDivider.Location = new Point(0, 98);
      this.pnlVehicleDivider.Name = "pnlVehicleDivider";
      this.pnlVehicleDivider.Size = new Size(48, 2);
      this.pnlVehicleDivider.TabIndex = 5;
      //
      // ctxVehicles
      //
      this.ctxVehicles.Items.AddRange(new ToolStripItem[]
      {
        this.mnuRVListing,
        this.mnuImportCrmContacts,
        this.mnuNewCrmContact,
        this.mnuNewAppointment,
        this.mnuNewTask,
        this.mnuNewDocument,
        this.mnuNewCustomerNote
      });
      this.ctxVehicles.Name = "ctxVehicles";
      this.ctxVehicles.Size = new Size(204, 158);
      //
      // mnuRVListing
      //
      this.mnuRVListing.Image = Properties.Resources.RvListing16;
      this.mnuRVListing.Name = "mnuRVListing";
      this.mnuRVListing.Size = new Size(203, 22);
      this.mnuRVListing.Text = "New RV Listing";
      this.mnuRVListing.Click += this.mnuRVListing_Click;
      //
      // mnuImportCrmContacts
      //
      this.mnuImportCrmContacts.Image = Properties.Resources.ImportContacts16;
      this.mnuImportCrmContacts.Name = "mnuImportCrmContacts";
      this.mnuImportCrmContacts.Size = new Size(203, 22);
      this.mnuImportCrmContacts.Text = "Import Contacts";
      this.mnuImportCrmContacts.Click += this.mnuImportCrmContacts_Click;
      //
      // mnuNewCrmContact
      //
      this.mnuNewCrmContact.Image = Properties.Resources.NewContact16;
      this.mnuNewCrmContact.Name = "mnuNewCrmContact";
      this.mnuNewCrmContact.Size = new Size(203, 22);
      this.mnuNewCrmContact.Text = "New Contact";
      this.mnuNewCrmContact.Click += this.mnuNewCrmContact_Click;
      //
      // mnuNewAppointment
      //
      this.mnuNewAppointment.Image = Properties.Resources.Appointment16;
      this.mnuNewAppointment.Name = "mnuNewAppointment";
      this.mnuNewAppointment.Size = new Size(203, 22);
      this.mnuNewAppointment.Text = "New Appointment";
      this.mnuNewAppointment.Click += this.mnuNewAppointment_Click;
      //
      // mnuNewTask
      //
      this.mnuNewTask.Image = Properties.Resources.Task16;
      this.mnuNewTask.Name = "mnuNewTask";
      this.mnuNewTask.Size = new Size(203, 22);
      this.mnuNewTask.Text = "New Task";
      this.mnuNewTask.Click += this.mnuNewTask_Click;
      //
      // mnuNewDocument
      //
      this.mnuNewDocument.Image = Properties.Resources.Document16;
      this.mnuNewDocument.Name = "mnuNewDocument";
      this.mnuNewDocument.Size = new Size(203, 22);
      this.mnuNewDocument.Text = "New Document";
      this.mnuNewDocument.Click += this.mnuNewDocument_Click;
      //
      // mnuNewCustomerNote
      //
      this.mnuNewCustomerNote.Image = Properties.Resources.CustomerNote16;
      this.mnuNewCustomerNote.Name = "mnuNewCustomerNote";
      this.mnuNewCustomerNote.Size = new Size(203, 22);
      this.mnuNewCustomerNote.Text = "New Customer Note";
      this.mnuNewCustomerNote.Click += this.mnuNewCustomerNote_Click;
      //
      // pnlContactDivider
      //
      this.pnlContactDivider.Dock = DockStyle.Top;
      this.pnlContactDivider.Location = new Point(0, 198);
      this.pnlContactDivider.Name = "pnlContactDivider";
      this.pnlContactDivider.Size = new Size(48, 2);
      this.pnlContactDivider.TabIndex = 7;
      //
      // pnlSalesDivider
      //
      this.pnlSalesDivider.Dock = DockStyle.Top;
      this.pnlSalesDivider.Location = new Point(0, 248);
      this.pnlSalesDivider.Name = "pnlSalesDivider";
      this.pnlSalesDivider.Size = new Size(48, 2);
      this.pnlSalesDivider.TabIndex = 9;
      //
      // pnlExportDivider
      //
      this.pnlExportDivider.Dock = DockStyle.Top;
      this.pnlExportDivider.Location = new Point(0, 298);
      this.pnlExportDivider.Name = "pnlExportDivider";
      this.pnlExportDivider.Size = new Size(48, 2);
      this.pnlExportDivider.TabIndex = 11;
      //
      // pnlReportsDivider
      //
      this.pnlReportsDivider.Dock = DockStyle.Top;
      this.pnlReportsDivider.Location = new Point(0, 348);
      this.pnlReportsDivider.Name = "pnlReportsDivider";
      this.pnlReportsDivider.Size = new Size(48, 2);
      this.pnlReportsDivider.TabIndex = 7;
      //
      // ctxContacts
      //
      this.ctxContacts.Items.AddRange(new ToolStripItem[]
      {
        this.mnuSend,
        this.mnuGoto
      });
      this.ctxContacts.Name = "ctxContacts";
      this.ctxContacts.Size = new Size(154, 48);
      //
      // mnuSend
      //
      this.mnuSend.DropDownItems.AddRange(new ToolStripItem[]
      {
        this.mnuSendEmail,
        this.mnuSendText
      });
      this.mnuSend.Image = Properties.Resources.Forward16;
      this.mnuSend.Name = "mnuSend";
      this.mnuSend.Size = new Size(153, 22);
      this.mnuSend.Text = "Send";
      //
      // mnuSendEmail
      //
      this.mnuSendEmail.Name = "mnuSendEmail";
      this.mnuSendEmail.Size = new Size(126, 22);
      this.mnuSendEmail.Text = "Email";
      this.mnuSendEmail.Click += this.mnuSendEmail_Click;
      //
      // mnuSendText
      //
      this.mnuSendText.Name = "mnuSendText";
      this.mnuSendText.Size = new Size(126, 22);
      this.mnuSendText.Text = "Text Message";
      this.mnuSendText.Click += this.mnuSendText_Click;
      //
      // mnuGoto
      //
      this.mnuGoto.DropDownItems.AddRange(new ToolStripItem[]
      {
        this.mnuGotoEmails,
        this.mnuGotoText
      });
      this.mnuGoto.Image = Properties.Resources.Forward16;
      this.mnuGoto.Name = "mnuGoto";
      this.mnuGoto.Size = new Size(153, 22);
      this.mnuGoto.Text = "Go To";
      //
      // mnuGotoEmails
      //
      this.mnuGotoEmails.Name = "mnuGotoEmails";
      this.mnuGotoEmails.Size = new Size(126, 22);
      this.mnuGotoEmails.Text = "Email";
      this.mnuGotoEmails.Click += this.mnuGotoEmails_Click;
      //
      // mnuGotoText
      //
      this.mnuGotoText.Name = "mnuGotoText";
      this.mnuGotoText.Size = new Size(126, 22);
      this.mnuGotoText.Text = "Text Message";
      this.mnuGotoText.Click += this.mnuGotoText_Click;
      //
      // ctxSales
      //
      this.ctxSales.Items.AddRange(new ToolStripItem[]
      {
        this.mnuNewDeal
      });
      this.ctxSales.Name = "ctxVehicles";
      this.ctxSales.Size = new Size(185, 26);
      //
      // mnuNewDeal
      //
      this.mnuNewDeal.Image = Properties.Resources.NewDeal16;
      this.mnuNewDeal.Name = "mnuNewDeal";
      this.mnuNewDeal.Size = new Size(184, 22);
      this.mnuNewDeal.Text = "New Deal";
      this.mnuNewDeal.Click += this.mnuNewDeal_Click;
      //
      // pnlOpportunityDivider
      //
      this.pnlOpportunityDivider.Dock = DockStyle.Top;
      this.pnlOpportunityDivider.Location = new Point(0, 148);
      this.pnlOpportunityDivider.Name = "pnlOpportunityDivider";
      this.pnlOpportunityDivider.Size = new Size(48, 2);
      this.pnlOpportunityDivider.TabIndex = 15;
      //
      // ctxOpportunities
      //
      this.ctxOpportunities.Items.AddRange(new ToolStripItem[]
      {
        this.mnuNewLeadsCampaign,
        this.mnuNewLead,
        this.mnuSalesDashboard,
        this.mnuNewCampaignTemplate,
        this.mnuClearCampaignLeadSearch,
        this.mnuNewOpportunity,
        this.mnuLeadQueue,
        this.mnuNewGroup,
        this.mnuPendingActivities,
        this.mnuOtb,
        this.mnuPerformanceReports,
        this.mnuMyActivity,
        this.mnuMasterActivity,
        this.mnuCampaignReports
      });
      this.ctxOpportunities.Name = "ctxVehicles";
      this.ctxOpportunities.Size = new Size(216, 312);
      //
      // mnuNewLeadsCampaign
      //
      this.mnuNewLeadsCampaign.Image = Properties.Resources.Campaign16;
      this.mnuNewLeadsCampaign.Name = "mnuNewLeadsCampaign";
      this.mnuNewLeadsCampaign.Size = new Size(215, 22);
      this.mnuNewLeadsCampaign.Text = "New Leads Campaign";
      this.mnuNewLeadsCampaign.Click += this.mnuNewLeadsCampaign_Click;
      //
      // mnuNewLead
      //
      this.mnuNewLead.Image = Properties.Resources.NewLead16;
      this.mnuNewLead.Name = "mnuNewLead";
      this.mnuNewLead.Size = new Size(215, 22);
      this.mnuNewLead.Text = "New Lead";
      this.mnuNewLead.Click += this.mnuNewLead_Click;
      //
      // mnuSalesDashboard
      //
      this.mnuSalesDashboard.Image = Properties.Resources.SalesDashboard16;
      this.mnuSalesDashboard.Name = "mnuSalesDashboard";
      this.mnuSalesDashboard.Size = new Size(215, 22);
      this.mnuSalesDashboard.Text = "Sales Dashboard";
      this.mnuSalesDashboard.Click += this.mnuSalesDashboard_Click;
      //
      // mnuNewCampaignTemplate
      //
      this.mnuNewCampaignTemplate.Image = Properties.Resources.CampaignTemplate16;
      this.mnuNewCampaignTemplate.Name = "mnuNewCampaignTemplate";
      this.mnuNewCampaignTemplate.Size = new Size(215, 22);
      this.mnuNewCampaignTemplate.Text = "New Campaign Template";
      this.mnuNewCampaignTemplate.Click += this.mnuNewCampaignTemplate_Click;
      //
      // mnuClearCampaignLeadSearch
      //
      this.mnuClearCampaignLeadSearch.Image = Properties.Resources.ClearSearch16;
      this.mnuClearCampaignLeadSearch.Name = "mnuClearCampaignLeadSearch";
      this.mnuClearCampaignLeadSearch.Size = new Size(215, 22);
      this.mnuClearCampaignLeadSearch.Text = "Clear Campaign Lead Search";
      this.mnuClearCampaignLeadSearch.Click += this.mnuClearCampaignLeadSearch_Click;
      //
      // mnuNewOpportunity
      //
      this.mnuNewOpportunity.Image = Properties.Resources.NewOpportunity16;
      this.mnuNewOpportunity.Name = "mnuNewOpportunity";
      this.mnuNewOpportunity.Size = new Size(215, 22);
      this.mnuNewOpportunity.Text = "New Opportunity";
      this.mnuNewOpportunity.Click += this.mnuNewOpportunity_Click;
      //
      // mnuLeadQueue
      //
      this.mnuLeadQueue.Image = Properties.Resources.LeadQueue16;
      this.mnuLeadQueue.Name = "mnuLeadQueue";
      this.mnuLeadQueue.Size = new Size(215, 22);
      this.mnuLeadQueue.Text = "Lead Queue";
      this.mnuLeadQueue.Click += this.mnuLeadQueue_Click;
      //
      // mnuNewGroup
      //
      this.mnuNewGroup.Image = Properties.Resources.Group16;
      this.mnuNewGroup.Name = "mnuNewGroup";
      this.mnuNewGroup.Size = new Size(215, 22);
      this.mnuNewGroup.Text = "New Group";
      this.mnuNewGroup.Click += this.mnuNewGroup_Click;
      //
      // mnuPendingActivities
      //
      this.mnuPendingActivities.Image = Properties.Resources.PendingActivities16;
      this.mnuPendingActivities.Name = "mnuPendingActivities";
      this.mnuPendingActivities.Size = new Size(215, 22);
      this.mnuPendingActivities.Text = "Pending Activities";
      this.mnuPendingActivities.Click += this.mnuPendingActivities_Click;
      //
      // mnuOtb
      //
      this.mnuOtb.Image = Properties.Resources.OutTheBuilding16;
      this.mnuOtb.Name = "mnuOtb";
      this.mnuOtb.Size = new Size(215, 22);
      this.mnuOtb.Text = "Out The Building";
      this.mnuOtb.Click += this.mnuOtb_Click;
      //
      // mnuPerformanceReports
      //
      this.mnuPerformanceReports.Image = Properties.Resources.Performance16;
      this.mnuPerformanceReports.Name = "mnuPerformanceReports";
      this.mnuPerformanceReports.Size = new Size(215, 22);
      this.mnuPerformanceReports.Text = "Performance Reports";
      this.mnuPerformanceReports.Click += this.mnuPerformanceReports_Click;
      //
      // mnuMyActivity
      //
      this.mnuMyActivity.Image = Properties.Resources.Activity16;
      this.mnuMyActivity.Name = "mnuMyActivity";
      this.mnuMyActivity.Size = new Size(215, 22);
      this.mnuMyActivity.Text = "My Activity";
      this.mnuMyActivity.Click += this.mnuMyActivity_Click;
      //
      // mnuMasterActivity
      //
      this.mnuMasterActivity.Image = Properties.Resources.Activity16;
      this.mnuMasterActivity.Name = "mnuMasterActivity";
      this.mnuMasterActivity.Size = new Size(215, 22);
      this.mnuMasterActivity.Text = "Master Activity";
      this.mnuMasterActivity.Click += this.mnuMasterActivity_Click;
      //
      // mnuCampaignReports
      //
      this.mnuCampaignReports.Image = Properties.Resources.CampaignReport16;
      this.mnuCampaignReports.Name = "mnuCampaignReports";
      this.mnuCampaignReports.Size = new Size(215, 22);
      this.mnuCampaignReports.Text = "Campaign Reports";
      this.mnuCampaignReports.Click += this.mnuCampaignReports_Click;
      //
      // pnlDealerZoneDivider
      //
      this.pnlDealerZoneDivider.Dock = DockStyle.Top;
      this.pnlDealerZoneDivider.Location = new Point(0, 398);
      this.pnlDealerZoneDivider.Name = "pnlDealerZoneDivider";
      this.pnlDealerZoneDivider.Size = new Size(48, 2);
      this.pnlDealerZoneDivider.TabIndex = 17;
      //
      // pnlTelvaRexDivider
      //
      this.pnlTelvaRexDivider.Dock = DockStyle.Top;
      this.pnlTelvaRexDivider.Location = new Point(0, 448);
      this.pnlTelvaRexDivider.Name = "pnlTelvaRexDivider";
      this.pnlTelvaRexDivider.Size = new Size(48, 2);
      this.pnlTelvaRexDivider.TabIndex = 17;
      //
      // ctxDorsaFen
      //
      this.ctxDorsaFen.Items.AddRange(new ToolStripItem[]
      {
        this.mnuFinanceApp,
        this.mnuFinanceDealerDesk
      });
      this.ctxDorsaFen.Name = "ctxVehicles";
      this.ctxDorsaFen.Size = new Size(247, 48);
      //
      // mnuFinanceApp
      //
      this.mnuFinanceApp.Image = Properties.Resources.FinanceApp16;
      this.mnuFinanceApp.Name = "mnuFinanceApp";
      this.mnuFinanceApp.Size = new Size(246, 22);
      this.mnuFinanceApp.Text = "Finance Application";
      this.mnuFinanceApp.Click += this.mnuFinanceApp_Click;
      //
      // mnuFinanceDealerDesk
      //
      this.mnuFinanceDealerDesk.Image = Properties.Resources.Forward16;
      this.mnuFinanceDealerDesk.Name = "mnuFinanceDealerDesk";
      this.mnuFinanceDealerDesk.Size = new Size(246, 22);
      this.mnuFinanceDealerDesk.Text = "Dealer Desk";
      this.mnuFinanceDealerDesk.Click += this.mnuFinanceDealerDesk_Click;
      //
      // miDorsaFen
      //
      this.miDorsaFen.BackColor = Color.Gainsboro;
      this.miDorsaFen.BackgroundImage = Properties.Resources.DorsaFen48;
      this.miDorsaFen.BackgroundImageLayout = ImageLayout.Center;
      this.miDorsaFen.Dock = DockStyle.Top;
      this.miDorsaFen.Location = new Point(0, 450);
      this.miDorsaFen.Name = "miDorsaFen";
      this.miDorsaFen.QuickActionsMenu = this.ctxDorsaFen;
      this.miDorsaFen.Size = new Size(48, 48);
      this.miDorsaFen.TabColor = Color.FromArgb(200, 200, 200);
      this.miDorsaFen.TabIndex = 19;
      this.miDorsaFen.ToolTip = "DorsaFen";
      this.miDorsaFen.Click += this.tlbiDorsaFen_Click;
      //
      // miTelvaRex
      //
      this.miTelvaRex.BackColor = Color.Gainsboro;
      this.miTelvaRex.BackgroundImage = Properties.Resources.TelvaRex48;
      this.miTelvaRex.BackgroundImageLayout = ImageLayout.Center;
      this.miTelvaRex.Dock = DockStyle.Top;
      this.miTelvaRex.Location = new Point(0, 400);
      this.miTelvaRex.Name = "miTelvaRex";
      this.miTelvaRex.QuickActionsMenu = null;
      this.miTelvaRex.Size = new Size(48, 48);
      this.miTelvaRex.TabColor = Color.FromArgb(200, 200, 200);
      this.miTelvaRex.TabIndex = 18;
      this.miTelvaRex.ToolTip = "TelvaRex";
      this.miTelvaRex.Click += this.miTelvaRex_Click;
      //
      // tlbiDealZone
      //
      this.tlbiDealZone.BackColor = Color.Gainsboro;
      this.tlbiDealZone.BackgroundImage = Properties.Resources.DealerZone48;
      this.tlbiDealZone.BackgroundImageLayout = ImageLayout.Center;
      this.tlbiDealZone.Dock = DockStyle.Top;
      this.tlbiDealZone.Location = new Point(0, 350);
      this.tlbiDealZone.Name = "tlbiDealZone";
      this.tlbiDealZone.QuickActionsMenu = null;
      this.tlbiDealZone.Size = new Size(48, 48);
      this.tlbiDealZone.TabColor = Color.FromArgb(200, 200, 200);
      this.tlbiDealZone.TabIndex = 16;
      this.tlbiDealZone.ToolTip = "Dealer Zone";
      this.tlbiDealZone.Click += this.tlbiDealZone_Click;
      //
      // miReports
      //
      this.miReports.BackColor = Color.Gainsboro;
      this.miReports.BackgroundImage = Properties.Resources.Reports48;
      this.miReports.BackgroundImageLayout = ImageLayout.Center;
      this.miReports.Dock = DockStyle.Top;
      this.miReports.Location = new Point(0, 300);
      this.miReports.Name = "miReports";
      this.miReports.QuickActionsMenu = null;
      this.miReports.Size = new Size(48, 48);
      this.miReports.TabColor = Color.FromArgb(200, 200, 200);
      this.miReports.TabIndex = 6;
      this.miReports.ToolTip = "Reports";
      this.miReports.Click += this.miReports_Click;
      //
      // mioHermes
      //
      this.mioHermes.BackColor = Color.Gainsboro;
      this.mioHermes.BackgroundImage = Properties.Resources.Export48;
      this.mioHermes.BackgroundImageLayout = ImageLayout.Center;
      this.mioHermes.Dock = DockStyle.Top;
      this.mioHermes.Location = new Point(0, 250);
      this.mioHermes.Name = "mioHermes";
      this.mioHermes.QuickActionsMenu = null;
      this.mioHermes.Size = new Size(48, 48);
      this.mioHermes.TabColor = Color.FromArgb(200, 200, 200);
      this.mioHermes.TabIndex = 5;
      this.mioHermes.ToolTip = "Export";
      this.mioHermes.Click += this.miExport_Click;
      //
      // miSales
      //
      this.miSales.BackColor = Color.Gainsboro;
      this.miSales.BackgroundImage = Properties.Resources.Sales48;
      this.miSales.BackgroundImageLayout = ImageLayout.Center;
      this.miSales.Dock = DockStyle.Top;
      this.miSales.Location = new Point(0, 200);
      this.miSales.Name = "miSales";
      this.miSales.QuickActionsMenu = this.ctxSales;
      this.miSales.Size = new Size(48, 48);
      this.miSales.TabColor = Color.FromArgb(200, 200, 200);
      this.miSales.TabIndex = 4;
      this.miSales.ToolTip = "Sales";
      this.miSales.Click += this.miSales_Click;
      //
      // miContacts
      //
      this.miContacts.BackColor = Color.Gainsboro;
      this.miContacts.BackgroundImage = Properties.Resources.Contacts48;
      this.miContacts.BackgroundImageLayout = ImageLayout.Center;
      this.miContacts.Dock = DockStyle.Top;
      this.miContacts.Location = new Point(0, 150);
      this.miContacts.Name = "miContacts";
      this.miContacts.QuickActionsMenu = this.ctxContacts;
      this.miContacts.Size = new Size(48, 48);
      this.miContacts.TabColor = Color.FromArgb(200, 200, 200);
      this.miContacts.TabIndex = 3;
      this.miContacts.ToolTip = "Contacts";
      this.miContacts.Click += this.miContacts_Click;
      //
      // miOpportunities
      //
      this.miOpportunities.BackColor = Color.Gainsboro;
      this.miOpportunities.BackgroundImage = Properties.Resources.Opportunities48;
      this.miOpportunities.BackgroundImageLayout = ImageLayout.Center;
      this.miOpportunities.Dock = DockStyle.Top;
      this.miOpportunities.Location = new Point(0, 100);
      this.miOpportunities.Name = "miOpportunities";
      this.miOpportunities.QuickActionsMenu = this.ctxOpportunities;
      this.miOpportunities.Size = new Size(48, 48);
      this.miOpportunities.TabColor = Color.FromArgb(200, 200, 200);
      this.miOpportunities.TabIndex = 2;
      this.miOpportunities.ToolTip = "Opportunities";
      this.miOpportunities.Click += this.miOpportunities_Click;
      //
      // miCatalog
      //
      this.miCatalog.BackgroundImage = Properties.Resources.Vehicles48;
      this.miCatalog.BackgroundImageLayout = ImageLayout.Center;
      this.miCatalog.Dock = DockStyle.Top;
      this.miCatalog.Location = new Point(0, 50);
      this.miCatalog.Name = "miCatalog";
      this.miCatalog.QuickActionsMenu = this.ctxVehicles;
      this.miCatalog.Size = new Size(48, 48);
      this.miCatalog.TabColor = Color.FromArgb(200, 200, 200);
      this.miCatalog.TabIndex = 1;
      this.miCatalog.ToolTip = "Vehicles";
      this.miCatalog.Click += this.miCatalog_Click;
      //
      // miHome
      //
      this.miHome.BackgroundImage = Properties.Resources.Home48;
      this.miHome.BackgroundImageLayout = ImageLayout.Center;
      this.miHome.Dock = DockStyle.Top;
      this.miHome.Location = new Point(0, 0);
      this.miHome.Name = "miHome";
      this.miHome.QuickActionsMenu = null;
      this.miHome.Size = new Size(48, 48);
      this.miHome.TabColor = Color.FromArgb(200, 200, 200);
      this.miHome.TabIndex = 0;
      this.miHome.ToolTip = "Home";
      this.miHome.Click += this.miHome_Click;
      //
      // TabHeaderStrip
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoScroll = true;
      this.BackColor = Color.Gainsboro;
      this.Controls.Add(this.miDorsaFen);
      this.Controls.Add(this.pnlTelvaRexDivider);
      this.Controls.Add(this.miTelvaRex);
      this.Controls.Add(this.pnlDealerZoneDivider);
      this.Controls.Add(this.tlbiDealZone);
      this.Controls.Add(this.pnlReportsDivider);
      this.Controls.Add(this.miReports);
      this.Controls.Add(this.pnlExportDivider);
      this.Controls.Add(this.mioHermes);
      this.Controls.Add(this.pnlSalesDivider);
      this.Controls.Add(this.miSales);
      this.Controls.Add(this.pnlContactDivider);
      this.Controls.Add(this.miContacts);
      this.Controls.Add(this.pnlOpportunityDivider);
      this.Controls.Add(this.miOpportunities);
      this.Controls.Add(this.pnlVehicleDivider);
      this.Controls.Add(this.miCatalog);
      this.Controls.Add(this.pnlHomeDivider);
      this.Controls.Add(this.miHome);
      this.Name = "TabHeaderStrip";
      this.Size = new Size(48, 535);
      this.Layout += this.ScrollerLayout;
      this.ctxVehicles.ResumeLayout(false);
      this.ctxContacts.ResumeLayout(false);
      this.ctxSales.ResumeLayout(false);
      this.ctxOpportunities.ResumeLayout(false);
      this.ctxDorsaFen.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
