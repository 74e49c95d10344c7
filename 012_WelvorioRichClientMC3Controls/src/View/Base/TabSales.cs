/*
 * Shows a searchable list of sales in a tab, with a filter row, a toolbar of document and report
 * commands, and a context menu for each row. Initialize fills the dealership and sale-status
 * filters. Bind then picks the grid view, rebuilds the report menu from report specs, applies
 * security rights and the license edition, restores saved filter values and starts a load. A load
 * turns the filter controls into a SaleSearchParams in BuildLoadingParams, runs the sales search
 * in BuildLoadingResults and shows the rows in RenderLoadingResults, where the bound object is
 * highlighted again. Commands leave through OnCommandInvoked, most of them carrying the
 * highlighted row's id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
/// <summary>
/// Summary description for TabSales.
/// </summary>
public class TabSales 
    : AppViewBase, ITabInbox
{
    #region Inner Classes

    #region SaleSearchParams

    /// <summary>
    /// Carries the four search inputs that BuildLoadingParams reads from the filter controls.
    /// BuildLoadingResults receives it as args.Obj and passes each value to SearchSales unchanged.
    /// </summary>
    private class SaleSearchParams
    {
        #region Instance Data

        private SaleView _view;
        private string _searchValue = string.Empty;
        private Guid _dealershipId = Guid.Empty;
        private SaleStatus _saleStatus;

        #endregion

        #region Properties

        public SaleView View { get => _view; set => _view = value; }
        public string SearchValue { get => _searchValue; set => _searchValue = value; }
        public Guid DealershipID { get => _dealershipId; set => _dealershipId = value; }
        public SaleStatus SaleStatus { get => _saleStatus; set => _saleStatus = value; }

        #endregion

        public SaleSearchParams(SaleView view, string searchValue, Guid dealershipID, SaleStatus saleStatus)
        {
            View = view;
            SearchValue = searchValue;
            DealershipID = dealershipID;
            SaleStatus = saleStatus;
        }
    }


    #endregion

	#endregion

    #region Instance Data

    /// <summary>
    /// Holds the object last passed to Bind. After each reload, RenderLoadingResults highlights its
    /// row again if the new rows still contain its Id.
    /// </summary>
    private DOBase _doBase;
    /// <summary>
    /// Counts the true navigation messages since Initialize reset it. While it is zero, the search
    /// box gets focus rather than the grid.
    /// </summary>
    private int _navigationMessageCount = 0;


        #region Designer Controls

    private System.ComponentModel.IContainer components;
	private AppPanel panelCaption;
	private AppLabel labelCaption;
	private System.Windows.Forms.Panel panelCaptionSeparator1;
	private AppPanel panelBody;
    private System.Windows.Forms.Panel panelViewBorder;
    private ViewContainer viewContainer;
	private System.Windows.Forms.Panel otherLayoutPanel;
	private System.Windows.Forms.Panel panelRightBorder;
    private System.Windows.Forms.ToolStrip toolStripGrid;
    private System.Windows.Forms.ToolStripSplitButton toolStripButtonAction;
    private System.Windows.Forms.ToolStripMenuItem actionMenu_Item_AddNew;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Panel panelHeaderSeparator;
    private AppComboBox appDealership;
    private AppComboBox appListFilter;
    private AppButton appButtonFind;
    private AppTextBox appTextBoxSearchValue;
    private AppButton appButtonClearSearch;
    private System.Windows.Forms.ToolStripButton toolStripButtonVOSA;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripButton toolStripButtonDeliveryForm;
    private System.Windows.Forms.ToolStripDropDownButton toolStripButtonReports;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSaleCIN;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMR13BTextOnly;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeliveryChecklist;
    private AppComboBox appSaleStatusFilter;

        #endregion

	#endregion

    #region Constructors

    public TabSales()
	{
		InitializeComponent();

        // These lines run after InitializeComponent, so the shared report icon replaces the images
        // that the designer loaded from resources for these three buttons.
        toolStripButtonVOSA.Image = ClientImages.IconReport;
        toolStripButtonDeliveryForm.Image = ClientImages.IconReport;
        toolStripButtonReports.Image = ClientImages.IconReport;
    }

	#endregion

    #region Instance Properties

    private DOBase CurrentDOBase
    {
        get
        {
            return _doBase;
        }
        set
        {
            _doBase = value;
        }
    }

    private int NavigationMessageCount
    {
        get
        {
            return _navigationMessageCount;
        }
        set
        {
            _navigationMessageCount = value;
        }
    }

    #endregion

    #region Instance Methods

    public override void Initialize(ApplicationUserContext userContext)
    {
        base.Initialize(userContext);

        // FindForm must return a form here, so the control has to sit on a form before Initialize.
        // Pressing Enter on that form then clicks the Filter button.
        this.FindForm().AcceptButton = this.appButtonFind;

        labelCaption.Font = GetFont(FontStyle.Bold, 1.4f);

        BFCompany bfCompany = GetBFCompany(CurrentUserContext);

        appDealership.SetItems(bfCompany.SelectDealerships(CurrentUserContext.OwnerCompanyId, true));

        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

        DOBaseCollection dos = new DOBaseCollection();

        // The "All" entry heads the sale-status list with Member -1. BuildLoadingParams casts
        // SelectedMember to SaleStatus, so choosing "All" passes -1 to the search.
        DOLookupInternal blank = new DOLookupInternal();
        blank.LookupInternalId = System.Guid.Empty;
        blank.Name = TextConstants.All;
        blank.Member = -1;
        dos.Add(blank);

        dos.Add(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleStatus, Guid.Empty, false));
        appSaleStatusFilter.SetItems(dos);

        // If the search string is empty, clear the list of sales views.
        if (string.IsNullOrWhiteSpace(appTextBoxSearchValue.Value))
        {
            // An empty list makes Bind's CountItems check refill it and restore the saved view.
            // When search text is present the items are kept, including any blank entry that the
            // Filter button inserted.
            appListFilter.ClearItems();
        }
        // Reset so that the next navigation message sends focus to the search box.
        NavigationMessageCount = 0;
    }

    public override void Bind(DOBase doBase)
    {
        // Stored before the load starts so that RenderLoadingResults can find its row.
        CurrentDOBase = doBase;

        // Load configuration settings.
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        DOConfigContainer configContainer = bfEnvironment.SelectConfigContainer();

        // Tell the view container which view to display.
        string colHeader = configContainer.GetCustomFieldColumnHeader(EntityType.BuyerDealerId);
        string customFieldColumnBody = configContainer.GetCustomFieldColumnBody(EntityType.BuyerDealerId);
        // The suffix joins the configured custom-field column body and header, so a change in
        // either setting selects a different view definition.
        string viewKeySuffix = String.Format(TextConstants.SalesViewKeySuffixFormat, customFieldColumnBody, colHeader);
        viewContainer.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, viewKeySuffix, null);

        // Walks backwards so that RemoveAt does not shift items not yet visited. It removes the
        // AppMenuItem and AppMenuSeparator entries a previous Bind added and keeps the designer's
        // ToolStripMenuItem entries. Example: with CIN, MR13B, CID, separator, R1 and R2, the
        // entries at indexes 5 to 3 are removed and those at 2 to 0 stay.
        for (int index = toolStripButtonReports.DropDownItems.Count - 1; index >= 0; index--)
        {
            AppMenuItem mi = toolStripButtonReports.DropDownItems[index] as AppMenuItem;
            AppMenuSeparator ms = toolStripButtonReports.DropDownItems[index] as AppMenuSeparator;

            if (mi != null || ms != null)
            {
                toolStripButtonReports.DropDownItems.RemoveAt(index);
            }
        }

        DOBaseCollection reportSpecs = bfEnvironment.SelectReportSpecs(ReportSpecType.UIInbox, Guid.Empty, false);

        // Adds a separator, then one item per report spec. Each item is enabled only if the user
        // holds the right for that spec's id, and its click goes to Menu_Item_Click.
        if (reportSpecs.Count > 0)
        {
            toolStripButtonReports.DropDownItems.Add(new AppMenuSeparator());

            foreach (DOReportSpec reportSpec in reportSpecs)
            {
                // The key is "em_" followed by the report spec id.
                AppMenuItem appMenuItem = new AppMenuItem(reportSpec.Name, $"em_{reportSpec.ReportSpecId}");
				appMenuItem.Enabled = HasSecurityRight(reportSpec.ReportSpecId);
                appMenuItem.Click += Menu_Item_Click;

                toolStripButtonReports.DropDownItems.Add(appMenuItem);
            }
        }

        // The overloads take either a security right or a report spec id, and enable the item only
        // when the user holds it.
        SetMenuItemEnabled(actionMenu_Item_AddNew, SecurityRight.Sale_Wholesale_Quick_Add);
        SetMenuItemEnabled(toolStripButtonVOSA, ExternalConstants.ReportSpecId_VOSA);
        SetMenuItemEnabled(toolStripButtonDeliveryForm, ExternalConstants.ReportSpecId_WholesaleInvoice);
        SetMenuItemEnabled(toolStripMenuItemMR13BTextOnly, ExternalConstants.ReportSpecId_MR13BTextOnly);
        SetMenuItemEnabled(toolStripMenuItemSaleCIN, ExternalConstants.ReportSpecId_SaleCIN);
        SetMenuItemEnabled(toolStripMenuItemDeliveryChecklist, ExternalConstants.ReportSpecId_DeliveryChecklist);
        // Without this write-access right the whole search row is disabled, and
        // BuildLoadingResults returns no rows either.
        otherLayoutPanel.Enabled = HasSecurityRight(SecurityRight.Sale_Wholesale_List_Edit_Own_WriteAccess);

        // The Shield edition hides the separator and all three document and report buttons, which
        // leaves only Action on the toolbar.
        if (CachedLicense.ElbelioEdition == ElbelioEdition.Shield)
        {
            SetMenuItemVisible(toolStripSeparator, false);
            SetMenuItemVisible(toolStripButtonVOSA, false);
            SetMenuItemVisible(toolStripButtonDeliveryForm, false);
            SetMenuItemVisible(toolStripButtonReports, false);
        }

        //set accesibility name
        ReviewToolStrip(toolStripGrid);

        // The "TabSales" key must match the one appButtonFind_Click saves under, so the field
        // values saved by the last search are restored here.
        DODictionary dictionary = SelectUserVariableFields("TabSales");

        ApplyUserVariableField(dictionary, this);

        // The list is filled only when empty: on the first Bind, or after Initialize cleared it.
        if (appListFilter.CountItems() == 0)
        {
            DOBaseCollection userVariableListFilterItems = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleView, Guid.Empty, false);
            appListFilter.SetItems(userVariableListFilterItems);

            DOUserVariable doUserVariableListFilter = bfEnvironment.SelectUserVariable(UserVariableCategory.FilterVariable, UserVariableSubCategory.SalesListFilter);

            if (doUserVariableListFilter != null)
            {
                Guid id = doUserVariableListFilter.GetGuidVariable();

                // The saved view is selected only if its id is still among the loaded views.
                // Otherwise the control keeps its default selection.
                if (userVariableListFilterItems.Get(id) != null)
                {
                    appListFilter.SelectedGuid = id;
                }
            }
        }

        // Started last so the search reads the filters as restored above.
        StartLoading();
    }

    public void TabDeactivating()
    {
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

        DOUserVariable usf = bfEnvironment.SelectUserVariable(UserVariableCategory.MyVariable, UserVariableSubCategory.ResetSearchWhenExitingTab);
        if (usf != null)
        {
            // The saved value goes through TryParse, so text that cannot be parsed counts as false
            // and the search is kept. The search is cleared only when the value parses as true.
            // Without a saved variable nothing is cleared.
            bool.TryParse(usf.Variable, out bool reset);

            if (reset)
            {
                ClearSearch();
            }
        }
    }

    protected override object BuildLoadingParams()
    {
        // Reads the values straight from the controls. The list filter's selected value must be a
        // DOLookupInternal, and its Member is cast to SaleView.
        return new SaleSearchParams((SaleView)(((DOLookupInternal)appListFilter.SelectedValue).Member), appTextBoxSearchValue.Value, appDealership.SelectedGuid, (SaleStatus)appSaleStatusFilter.SelectedMember);
    }

    protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
    {
        SaleSearchParams param = args.Obj as SaleSearchParams;

        if (param != null)
        {
            // Without write access the result is null. RenderLoadingResults ignores null, so the
            // grid is not refreshed.
            if (HasSecurityRight(SecurityRight.Sale_Wholesale_List_Edit_Own_WriteAccess))
            {
                return GetBFTrade(CurrentUserContext).SearchSales(param.View, param.SearchValue, param.DealershipID, param.SaleStatus);
            }
            else
            {
                return null;
            }
        }

        // Any other object in args.Obj also yields null.
        return null;
    }

    protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
    {
        DOBaseCollection doBases = args.Obj as DOBaseCollection;

        if (doBases != null)
        {
            viewContainer.RefreshView(doBases);

            // The bound object's row is highlighted only if it is among the new rows.
            // SetHighlightedItem is skipped when that row is already highlighted.
            if (CurrentDOBase != null && viewContainer.HasItem(CurrentDOBase.Id))
            {
                if (viewContainer.GetHighlightedId() != CurrentDOBase.Id)
                    viewContainer.SetHighlightedItem(CurrentDOBase.Id);
            }
        }
    }

    protected override string DisplayLoadingMessage()
    {
        // The loading message is the grid's own status text.
        return viewContainer.Status;
    }

    protected override void SetNavigationMessage(object sender, BooleanEventArgs e)
    {
        // Pass this event to our parent.
        base.SetNavigationMessage(sender, e);

        // Only true messages are handled. When this control's form is active, the first message
        // after Initialize, or any message while the grid is empty, focuses the search box; later
        // ones focus the grid. Example: on first showing the count is 0, so the search box gets
        // focus; after a search returned rows the count is 1, so the grid gets focus.
        if (e.BooleanValue == true)
        {
            if (ActiveForm == FindForm())
            {
                if (NavigationMessageCount == 0 || viewContainer.GetObjects().Count == 0)
                {
                    appTextBoxSearchValue.Focus();
                }
                else
                {
                    viewContainer.TakeFocus();
                }
            }

            // Set the navigation message count.
            int newCount = NavigationMessageCount;
            // Incremented even when the form is not active.
            NavigationMessageCount = newCount + 1;
        }
    }

    #endregion

    #region Event Handlers

    private void appButtonFind_Click(object sender, EventArgs e)
    {            
        try
        {     
            // IsBinding stays set for the whole click, so appListFilter_ValueChanged, which checks
            // it, neither saves nor starts a second load if the change below raises it. The
            // finally block clears it even when loading throws.
            IsBinding = true;

            // With no view selected, the load runs as it is. Otherwise a blank entry with an empty
            // Id is put at index 0 and selected before loading. A second click then finds the
            // empty Guid and adds no further blank.
            if (appListFilter.SelectedGuid == System.Guid.Empty)
            {
                StartLoading();
            }
            else
            {
                DOLookupInternal blank = new DOLookupInternal();
                blank.Id = System.Guid.Empty;
                blank.Name = TextConstants.Blank;
                appListFilter.InsertItem(0, blank);

                appListFilter.SelectedIndex = 0;

                StartLoading();
            }
                       
            // Saves the field values under the key that Bind reads back.
            SaveUserVariableFields(this, "TabSales");
        }
        finally
        {
            IsBinding = false;
        }
    }

    private void appButtonClearSearch_Click(object sender, EventArgs e)
    {
        ClearSearch();
    }

    /// <summary>
    /// Clears the text, resets the dealership to its first entry and moves focus to the search box.
    /// The view and status filters stay as they are, and no load starts.
    /// </summary>
    private void ClearSearch()
    {
        appTextBoxSearchValue.Value = string.Empty;
        appDealership.SelectedIndex = 0;
        appTextBoxSearchValue.Focus();
    }

    private void appListFilter_ValueChanged(object sender, EventArgs e)
    {
        // Ignored while IsBinding is set. Picking a real view removes the blank entry that
        // appButtonFind_Click inserted at index 0 and clears the search text. The choice is saved
        // as the SalesListFilter variable that Bind reads back. A load then starts for whichever
        // entry was chosen, blank included.
        if (IsBinding == false)
        {
            if (appListFilter.SelectedGuid != System.Guid.Empty)
            {
                if (appListFilter.GetItem(0).Id == System.Guid.Empty)
                {
                    //delete the <blank> item
                    appListFilter.RemoveItemAt(0);

                    appTextBoxSearchValue.Value = string.Empty;
                }
                
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                bfEnvironment.SaveUserVariable(UserVariableCategory.FilterVariable, UserVariableSubCategory.SalesListFilter, appListFilter.SelectedGuid.ToString());
            }

            StartLoading();
        }
    }

    private void viewContainer_CommandInvoked(object sender, CommandEventArgs args)
    {
        // An Edit_Wholesale command with an empty id is dropped. Every other command is forwarded
        // with its args unchanged.
        if (args.Command == SearchCommand.Edit_Wholesale && args.Id == Guid.Empty)
        {
            return;
        }
        
        OnCommandInvoked(this, args);
    }

    private void viewContainer_CommandMenuCreated(ContextMenuStrip contextMenu, Guid[] ids, Guid parentId)
    {
        // The menu is filled first because the lookups below find items by the keys, and by the
        // Reports text, that LoadRowMenu gives them.
        LoadRowMenu(contextMenu);
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        BFTrade bfTrade = GetBFTrade(CurrentUserContext);
        DOSaleResult doSaleResult = viewContainer.GetHighlightedObject() as DOSaleResult;

        DOBaseCollection reportSpecs = bfEnvironment.SelectReportSpecs(ReportSpecType.UIInbox, Guid.Empty, false);

        if (reportSpecs.Count > 0)
        {
            // Report specs are added under the Reports item found by its text, each enabled by the
            // right for its spec id.
            ToolStripDropDownItem toolStripDropDownItem = FindMenuItemByText(contextMenu.Items, TextConstants.Reports);

            if (toolStripDropDownItem != null)
            {
                toolStripDropDownItem.DropDownItems.Add(new AppMenuSeparator());

                foreach (DOReportSpec reportSpec in reportSpecs)
                {
                    AppMenuItem appMenuItem = new AppMenuItem(reportSpec.Name, $"em_{reportSpec.ReportSpecId}");
                    appMenuItem.Enabled = HasSecurityRight(reportSpec.ReportSpecId);

                    toolStripDropDownItem.DropDownItems.Add(appMenuItem);
                }
            }
        }
        
        SetMenuItemEnabled(contextMenu.Items, SearchCommand.Edit_Wholesale_Quick_Add, SecurityRight.Sale_Wholesale_Quick_Add);
        // Edit is enabled by the list-edit right here; the read-only check below may then disable
        // it again.
        SetMenuItemEnabled(contextMenu.Items, TextConstants.Edit_2, SecurityRight.Sale_Wholesale_List_Edit_WriteAccess);
        SetMenuItemEnabled(contextMenu.Items, TextConstants.Vehicle_Offer_Sales_Agreement_VOSA_, ExternalConstants.ReportSpecId_VOSA);
        SetMenuItemEnabled(contextMenu.Items, TextConstants.Wholesale_Invoice, ExternalConstants.ReportSpecId_WholesaleInvoice);
        SetMenuItemEnabled(contextMenu.Items, TextConstants.MR13BTextOnly, ExternalConstants.ReportSpecId_MR13BTextOnly);
        SetMenuItemEnabled(contextMenu.Items, TextConstants.SaleCIN, ExternalConstants.ReportSpecId_SaleCIN);
        SetMenuItemEnabled(contextMenu.Items, TextConstants.DeliveryChecklist, ExternalConstants.ReportSpecId_DeliveryChecklist);
        
        // When rows are selected and IsSaleReadOnly reports the highlighted sale as read-only,
        // Edit is disabled, overriding the right set above.
        if (ids != null && ids.Length > 0)
        {
            if (bfTrade.IsSaleReadOnly(doSaleResult))
            { 
                SetMenuItemEnabled(contextMenu.Items, TextConstants.Edit_2, false);
            }
        }

        // The Shield edition hides every document and report entry, leaving New sale and Edit.
        if (CachedLicense.ElbelioEdition == ElbelioEdition.Shield)
        {
            SetMenuItemVisible(contextMenu.Items, TextConstants.Vehicle_Offer_Sales_Agreement_VOSA_, false);
            SetMenuItemVisible(contextMenu.Items, TextConstants.Wholesale_Invoice, false);
            SetMenuItemVisible(contextMenu.Items, TextConstants.MR13BTextOnly, false);
            SetMenuItemVisible(contextMenu.Items, TextConstants.SaleCIN, false);
            SetMenuItemVisible(contextMenu.Items, TextConstants.DeliveryChecklist, false);
        }

        // Runs last so that it reaches every item added above.
        ReviewToolStrip(contextMenu);
    }

    /// <summary>
    /// The row menu's items that viewContainer_CommandMenuCreated reads: the Action menu's New sale, the
    /// row's Edit, the toolbar's VOSA and Invoice & Form, and Reports with the toolbar's reports. The grid
    /// hands over an empty menu.
    /// </summary>
    private void LoadRowMenu(ContextMenuStrip menu)
    {
        // Texts are copied from the toolbar controls, so renaming a toolbar item also renames its
        // row-menu twin. The second argument is the key that SetMenuItemEnabled and
        // SetMenuItemVisible look for.
        menu.Items.Add(new AppMenuItem(actionMenu_Item_AddNew.Text, SearchCommand.Edit_Wholesale_Quick_Add));
        menu.Items.Add(new AppMenuItem("Edit", TextConstants.Edit_2));
        menu.Items.Add(new AppMenuSeparator());
        menu.Items.Add(new AppMenuItem(toolStripButtonVOSA.Text, TextConstants.Vehicle_Offer_Sales_Agreement_VOSA_, ClientImages.IconReport));
        menu.Items.Add(new AppMenuItem(toolStripButtonDeliveryForm.Text, TextConstants.Wholesale_Invoice, ClientImages.IconReport));
        // TextConstants.Reports is the text FindMenuItemByText searches for. Changing it here
        // stops report specs from being added to the row menu.
        AppMenuItem reports = new AppMenuItem(TextConstants.Reports, ClientImages.IconReport);
        reports.DropDownItems.Add(new AppMenuItem(toolStripMenuItemSaleCIN.Text, TextConstants.SaleCIN));
        reports.DropDownItems.Add(new AppMenuItem(toolStripMenuItemMR13BTextOnly.Text, TextConstants.MR13BTextOnly));
        reports.DropDownItems.Add(new AppMenuItem(toolStripMenuItemDeliveryChecklist.Text, TextConstants.DeliveryChecklist));
        menu.Items.Add(reports);
    }

    private void Menu_Item_Click(object sender, EventArgs e)
    {
        if (sender is AppMenuItem mi)
        {
			// Sends the clicked report item's Command with the highlighted row's id. This handler
			// is attached to the report-spec items that Bind adds.
			CommandEventArgs args = new CommandEventArgs(mi.Command, viewContainer.GetHighlightedId());

			OnCommandInvoked(this, args);
        }
    }

    private void toolStripButtonAction_ButtonClick(object sender, EventArgs e)
    {
		// The Action button and its New sale item raise the same quick-add command, without a row
		// id.
		CommandEventArgs args = new CommandEventArgs(SearchCommand.Edit_Wholesale_Quick_Add);

		OnCommandInvoked(this, args);
    }

    private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
    {
		CommandEventArgs args = new CommandEventArgs(SearchCommand.Edit_Wholesale_Quick_Add);

		OnCommandInvoked(this, args);
    }

    private void toolStripButtonVOSA_Click(object sender, EventArgs e)
    {
        // This handler and the four below send their document command with the highlighted row's
        // id.
        CommandEventArgs args = new CommandEventArgs(SearchCommand.ExportDocument_VOSA, viewContainer.GetHighlightedId());

        OnCommandInvoked(this, args);
    }

    private void toolStripButtonDeliveryForm_Click(object sender, EventArgs e)
    {
        CommandEventArgs args = new CommandEventArgs(SearchCommand.ExportDocument_WholesaleInvoice, viewContainer.GetHighlightedId());

        OnCommandInvoked(this, args);
    }

    private void toolStripMenuItemMR13BTextOnly_Click(object sender, EventArgs e)
    {
        CommandEventArgs args = new CommandEventArgs(SearchCommand.ExportDocument_MR13BTextOnly, viewContainer.GetHighlightedId());

        OnCommandInvoked(this, args);
    }

    private void toolStripMenuItemSaleCIN_Click(object sender, EventArgs e)
    {
        CommandEventArgs args = new CommandEventArgs(SearchCommand.ExportDocument_SaleCIN, viewContainer.GetHighlightedId());

        OnCommandInvoked(this, args);
    }

    private void toolStripMenuItemDeliveryChecklist_Click(object sender, EventArgs e)
    {
        CommandEventArgs args = new CommandEventArgs(SearchCommand.ExportDocument_DeliveryChecklist, viewContainer.GetHighlightedId());

        OnCommandInvoked(this, args);
    }

    #endregion

    #region IDispose Implementation

    protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
    {
        // Copies the control's font, as scaled by the base call, onto the toolbar. The null check
        // covers a call made before toolStripGrid exists.
        base.ScaleControl(factor, specified);

        if (toolStripGrid != null)
        {
            toolStripGrid.Font = this.Font;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The designer components are disposed only on an explicit dispose, and the base class is
        // disposed in either case.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support 
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabSales));
        this.panelCaption = new AppPanel();
        this.labelCaption = new AppLabel();
        this.panelCaptionSeparator1 = new System.Windows.Forms.Panel();
        this.panelBody = new AppPanel();
        this.panelViewBorder = new System.Windows.Forms.Panel();
        this.viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
        this.panelHeader = new System.Windows.Forms.Panel();
        this.panelHeaderSeparator = new System.Windows.Forms.Panel();
        this.toolStripGrid = new System.Windows.Forms.ToolStrip();
        this.toolStripButtonAction = new System.Windows.Forms.ToolStripSplitButton();
        this.actionMenu_Item_AddNew = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripButtonVOSA = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonDeliveryForm = new System.Windows.Forms.ToolStripButton();
        this.toolStripButtonReports = new System.Windows.Forms.ToolStripDropDownButton();
        this.toolStripMenuItemSaleCIN = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemMR13BTextOnly = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripMenuItemDeliveryChecklist = new System.Windows.Forms.ToolStripMenuItem();
        this.panelRightBorder = new System.Windows.Forms.Panel();
        this.otherLayoutPanel = new System.Windows.Forms.Panel();
        this.appSaleStatusFilter = new AppComboBox();
        this.appButtonClearSearch = new AppButton();
        this.appDealership = new AppComboBox();
        this.appListFilter = new AppComboBox();
        this.appButtonFind = new AppButton();
        this.appTextBoxSearchValue = new AppTextBox();
        this.panelCaption.SuspendLayout();
        this.panelBody.SuspendLayout();
        this.panelViewBorder.SuspendLayout();
        this.panelHeaderSeparator.SuspendLayout();
        this.toolStripGrid.SuspendLayout();
        this.otherLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelCaption
        // 
        this.panelCaption.BackColor = System.Drawing.Color.DimGray;
        this.panelCaption.BorderColor = System.Drawing.Color.DimGray;
        this.panelCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelCaption.Controls.Add(this.labelCaption);
        this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelCaption.Location = new System.Drawing.Point(0, 0);
        this.panelCaption.Name = "panelCaption";
        this.panelCaption.Size = new System.Drawing.Size(800, 32);
        this.panelCaption.TabIndex = 0;
        // 
        // labelCaption
        // 
        this.labelCaption.AutoSize = true;
        this.labelCaption.BackColor = System.Drawing.Color.Transparent;
        this.labelCaption.Caption = "QuikInbox";
        this.labelCaption.ForeColor = System.Drawing.Color.White;
        this.labelCaption.Location = new System.Drawing.Point(4, 6);
        this.labelCaption.Name = "labelCaption";
        this.labelCaption.Size = new System.Drawing.Size(200, 24);
        this.labelCaption.TabIndex = 0;
        this.labelCaption.TabStop = false;
        // 
        // panelCaptionSeparator1
        // 
        this.panelCaptionSeparator1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelCaptionSeparator1.Location = new System.Drawing.Point(0, 32);
        this.panelCaptionSeparator1.Name = "panelCaptionSeparator1";
        this.panelCaptionSeparator1.Size = new System.Drawing.Size(800, 3);
        this.panelCaptionSeparator1.TabIndex = 1;
        // 
        // panelBody
        // 
        this.panelBody.BackColor = System.Drawing.Color.White;
        this.panelBody.BorderColor = System.Drawing.Color.DimGray;
        this.panelBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelBody.Controls.Add(this.panelViewBorder);
        this.panelBody.Controls.Add(this.panelHeader);
        this.panelBody.Controls.Add(this.panelHeaderSeparator);
        this.panelBody.Controls.Add(this.panelRightBorder);
        this.panelBody.Controls.Add(this.otherLayoutPanel);
        this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelBody.Location = new System.Drawing.Point(0, 35);
        this.panelBody.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
        this.panelBody.Name = "panelBody";
        this.panelBody.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
        this.panelBody.Size = new System.Drawing.Size(800, 365);
        this.panelBody.TabIndex = 2;
        // 
        // panelViewBorder
        // 
        this.panelViewBorder.BackColor = System.Drawing.Color.White;
        this.panelViewBorder.Controls.Add(this.viewContainer);
        this.panelViewBorder.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelViewBorder.Location = new System.Drawing.Point(6, 65);
        this.panelViewBorder.Name = "panelViewBorder";
        this.panelViewBorder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.panelViewBorder.Size = new System.Drawing.Size(788, 294);
        this.panelViewBorder.TabIndex = 2;
        // 
        // viewContainer
        // 
        this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.viewContainer.Location = new System.Drawing.Point(0, 3);
        this.viewContainer.Name = "viewContainer";
        this.viewContainer.Size = new System.Drawing.Size(788, 291);
        this.viewContainer.TabIndex = 0;
        this.viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewContainer_CommandInvoked);
        this.viewContainer.CommandMenuCreated += new CommandMenuCreatedEventHandler(this.viewContainer_CommandMenuCreated);
        // 
        // panelHeader
        // 
        this.panelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeader.ForeColor = System.Drawing.Color.Black;
        this.panelHeader.Location = new System.Drawing.Point(6, 64);
        this.panelHeader.Name = "panelHeader";
        this.panelHeader.Size = new System.Drawing.Size(788, 1);
        this.panelHeader.TabIndex = 3;
        // 
        // panelHeaderSeparator
        // 
        this.panelHeaderSeparator.BackColor = System.Drawing.Color.White;
        this.panelHeaderSeparator.Controls.Add(this.toolStripGrid);
        this.panelHeaderSeparator.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelHeaderSeparator.Location = new System.Drawing.Point(6, 34);
        this.panelHeaderSeparator.Name = "panelHeaderSeparator";
        this.panelHeaderSeparator.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
        this.panelHeaderSeparator.Size = new System.Drawing.Size(788, 30);
        this.panelHeaderSeparator.TabIndex = 1;
        // 
        // toolStripGrid
        // 
        this.toolStripGrid.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStripGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAction,
            this.toolStripSeparator,
            this.toolStripButtonVOSA,
            this.toolStripButtonDeliveryForm,
            this.toolStripButtonReports});
        this.toolStripGrid.Location = new System.Drawing.Point(0, 3);
        this.toolStripGrid.Name = "toolStripGrid";
        this.toolStripGrid.Size = new System.Drawing.Size(788, 25);
        this.toolStripGrid.TabIndex = 0;
        // 
        // toolStripButtonAction
        // 
        this.toolStripButtonAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.actionMenu_Item_AddNew});
        this.toolStripButtonAction.Image = Properties.Resources.IconAction;
        this.toolStripButtonAction.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonAction.Name = "toolStripButtonAction";
        this.toolStripButtonAction.Size = new System.Drawing.Size(63, 22);
        this.toolStripButtonAction.Text = "&Action";
        this.toolStripButtonAction.ButtonClick += new System.EventHandler(this.toolStripButtonAction_ButtonClick);
        // 
        // actionMenu_Item_AddNew
        // 
        this.actionMenu_Item_AddNew.Name = "actionMenu_Item_AddNew";
        this.actionMenu_Item_AddNew.Size = new System.Drawing.Size(157, 22);
        this.actionMenu_Item_AddNew.Text = "New sale";
        this.actionMenu_Item_AddNew.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
        // 
        // toolStripSeparator
        // 
        this.toolStripSeparator.Name = "toolStripSeparator";
        this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
        // 
        // toolStripButtonVOSA
        // 
        this.toolStripButtonVOSA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonVOSA.Image")));
        this.toolStripButtonVOSA.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonVOSA.Name = "toolStripButtonVOSA";
        this.toolStripButtonVOSA.Size = new System.Drawing.Size(57, 22);
        this.toolStripButtonVOSA.Text = "VOSA";
        this.toolStripButtonVOSA.Click += new System.EventHandler(this.toolStripButtonVOSA_Click);
        // 
        // toolStripButtonDeliveryForm
        // 
        this.toolStripButtonDeliveryForm.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeliveryForm.Image")));
        this.toolStripButtonDeliveryForm.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonDeliveryForm.Name = "toolStripButtonDeliveryForm";
        this.toolStripButtonDeliveryForm.Size = new System.Drawing.Size(122, 22);
        this.toolStripButtonDeliveryForm.Text = "Invoice & Form";
        this.toolStripButtonDeliveryForm.ToolTipText = "Invoice & Form";
        this.toolStripButtonDeliveryForm.Click += new System.EventHandler(this.toolStripButtonDeliveryForm_Click);
        // 
        // toolStripButtonReports
        // 
        this.toolStripButtonReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSaleCIN,
            this.toolStripMenuItemMR13BTextOnly,
            this.toolStripMenuItemDeliveryChecklist});
        this.toolStripButtonReports.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonReports.Image")));
        this.toolStripButtonReports.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.toolStripButtonReports.Name = "toolStripButtonReports";
        this.toolStripButtonReports.Size = new System.Drawing.Size(107, 22);
        this.toolStripButtonReports.Text = "Reports";
        // 
        // toolStripMenuItemSaleCIN
        // 
        this.toolStripMenuItemSaleCIN.Name = "toolStripMenuItemSaleCIN";
        this.toolStripMenuItemSaleCIN.Size = new System.Drawing.Size(172, 22);
        this.toolStripMenuItemSaleCIN.Text = "CIN form";
        this.toolStripMenuItemSaleCIN.Click += new System.EventHandler(this.toolStripMenuItemSaleCIN_Click);
        // 
        // toolStripMenuItemMR13BTextOnly
        // 
        this.toolStripMenuItemMR13BTextOnly.Name = "toolStripMenuItemMR13BTextOnly";
        this.toolStripMenuItemMR13BTextOnly.Size = new System.Drawing.Size(172, 22);
        this.toolStripMenuItemMR13BTextOnly.Text = "MR13B";
        this.toolStripMenuItemMR13BTextOnly.Click += new System.EventHandler(this.toolStripMenuItemMR13BTextOnly_Click);
        // 
        // toolStripMenuItemDeliveryChecklist
        // 
        this.toolStripMenuItemDeliveryChecklist.Name = "toolStripMenuItemDeliveryChecklist";
        this.toolStripMenuItemDeliveryChecklist.Size = new System.Drawing.Size(172, 22);
        this.toolStripMenuItemDeliveryChecklist.Text = "CID form";
        this.toolStripMenuItemDeliveryChecklist.Click += new System.EventHandler(this.toolStripMenuItemDeliveryChecklist_Click);
        // 
        // panelRightBorder
        // 
        this.panelRightBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelRightBorder.Dock = System.Windows.Forms.DockStyle.Top;
        this.panelRightBorder.ForeColor = System.Drawing.Color.Black;
        this.panelRightBorder.Location = new System.Drawing.Point(6, 33);
        this.panelRightBorder.Name = "panelRightBorder";
        this.panelRightBorder.Size = new System.Drawing.Size(788, 1);
        this.panelRightBorder.TabIndex = 1;
        // 
        // otherLayoutPanel
        // 
        this.otherLayoutPanel.BackColor = System.Drawing.Color.White;
        this.otherLayoutPanel.Controls.Add(this.appSaleStatusFilter);
        this.otherLayoutPanel.Controls.Add(this.appButtonClearSearch);
        this.otherLayoutPanel.Controls.Add(this.appDealership);
        this.otherLayoutPanel.Controls.Add(this.appListFilter);
        this.otherLayoutPanel.Controls.Add(this.appButtonFind);
        this.otherLayoutPanel.Controls.Add(this.appTextBoxSearchValue);
        this.otherLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.otherLayoutPanel.Location = new System.Drawing.Point(6, 3);
        this.otherLayoutPanel.Name = "otherLayoutPanel";
        this.otherLayoutPanel.Size = new System.Drawing.Size(788, 30);
        this.otherLayoutPanel.TabIndex = 0;
        // 
        // appSaleStatusFilter
        // 
        this.appSaleStatusFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.appSaleStatusFilter.Caption = "Sort by";
        this.appSaleStatusFilter.CaptionWidth = 36;
        this.appSaleStatusFilter.Key = "SaleStatusFilter";
        this.appSaleStatusFilter.Location = new System.Drawing.Point(334, 3);
        this.appSaleStatusFilter.Name = "appSaleStatusFilter";
        this.appSaleStatusFilter.ShowCaption = false;
        this.appSaleStatusFilter.Size = new System.Drawing.Size(100, 22);
        this.appSaleStatusFilter.TabIndex = 2;
        // 
        // appButtonClearSearch
        // 
        this.appButtonClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.appButtonClearSearch.Caption = "Clear";
        this.appButtonClearSearch.Location = new System.Drawing.Point(480, 3);
        this.appButtonClearSearch.Name = "appButtonClearSearch";
        this.appButtonClearSearch.Size = new System.Drawing.Size(44, 22);
        this.appButtonClearSearch.TabIndex = 4;
        this.appButtonClearSearch.Click += new System.EventHandler(this.appButtonClearSearch_Click);
        // 
        // appDealership
        // 
        this.appDealership.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.appDealership.Caption = "Sort by";
        this.appDealership.CaptionWidth = 36;
        this.appDealership.Key = "DropdownListFilter";
        this.appDealership.Location = new System.Drawing.Point(228, 3);
        this.appDealership.Name = "appDealership";
        this.appDealership.ShowCaption = false;
        this.appDealership.Size = new System.Drawing.Size(100, 22);
        this.appDealership.TabIndex = 1;
        // 
        // appListFilter
        // 
        this.appListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.appListFilter.Caption = "Sort by";
        this.appListFilter.CaptionWidth = 36;
        this.appListFilter.Location = new System.Drawing.Point(545, 3);
        this.appListFilter.Name = "appListFilter";
        this.appListFilter.Size = new System.Drawing.Size(240, 22);
        this.appListFilter.TabIndex = 5;
        this.appListFilter.ValueChanged += new System.EventHandler(this.appListFilter_ValueChanged);
        // 
        // appButtonFind
        // 
        this.appButtonFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.appButtonFind.Caption = "Filter";
        this.appButtonFind.Location = new System.Drawing.Point(440, 3);
        this.appButtonFind.Name = "appButtonFind";
        this.appButtonFind.Size = new System.Drawing.Size(34, 22);
        this.appButtonFind.TabIndex = 3;
        this.appButtonFind.Click += new System.EventHandler(this.appButtonFind_Click);
        // 
        // appTextBoxSearchValue
        // 
        this.appTextBoxSearchValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.appTextBoxSearchValue.Caption = "Sort by";
        this.appTextBoxSearchValue.CaptionWidth = 0;
        this.appTextBoxSearchValue.Location = new System.Drawing.Point(3, 3);
        this.appTextBoxSearchValue.Name = "appTextBoxSearchValue";
        this.appTextBoxSearchValue.Size = new System.Drawing.Size(219, 22);
        this.appTextBoxSearchValue.TabIndex = 0;
        // 
        // TabSales
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.panelBody);
        this.Controls.Add(this.panelCaptionSeparator1);
        this.Controls.Add(this.panelCaption);
        this.Name = "TabSales";
        this.Size = new System.Drawing.Size(800, 400);
        this.panelCaption.ResumeLayout(false);
        this.panelCaption.PerformLayout();
        this.panelBody.ResumeLayout(false);
        this.panelViewBorder.ResumeLayout(false);
        this.panelHeaderSeparator.ResumeLayout(false);
        this.panelHeaderSeparator.PerformLayout();
        this.toolStripGrid.ResumeLayout(false);
        this.toolStripGrid.PerformLayout();
        this.otherLayoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
	#endregion
}
}
