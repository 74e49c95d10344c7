/*
 * A vehicle list tab: a search bar (free text, search field, dealership, sale state and a view
 * picker) drives a grid, while a toolbar and a right-click row menu turn user choices into
 * commands. Initialize fills the filter combos and hooks the grid's menu event. Bind then sets the
 * grid columns, rebuilds the template and report drop-downs, applies rights and edition limits and
 * starts a load. Each load packs the filters into a VehicleParams in BuildLoadingParams, searches
 * with it in BuildLoadingResults and shows the rows in RenderLoadingResults. Toolbar and row-menu
 * actions are forwarded as CommandEventArgs through OnCommandInvoked; the tab itself only
 * searches, filters and builds menus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;


namespace  Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Implements ITabInbox through TabDeactivating, which decides whether the filters survive
    /// leaving the tab. Three pieces of state link the methods: _selectedObject for re-highlighting
    /// after a load, _takeFocusCount for the focus choice, and the IsBinding flag, which
    /// cbtnSearch_Click raises so that cboComp_ValueChanged ignores its own edits.
    /// </summary>
    public class TabVehicles : AppViewBase, ITabInbox
    {
        /// <summary>
        /// The object last handed to Bind. After every load, RenderLoadingResults highlights its
        /// row again if the new result still contains its Id. When it is null, no row is
        /// re-highlighted.
        /// </summary>
        private DOBase _selectedObject;
        /// <summary>
        /// Counts how often SetNavigationMessage has run with a true flag since the last
        /// Initialize. At 0 the search box gets focus, so a freshly set up tab starts in the text
        /// field; from 1 on the grid gets focus unless it is empty.
        /// </summary>
        private int _takeFocusCount;

        /// <summary>
        /// Released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AppPanel pnlTitle;
        private AppLabel lblTitle;
        private AppPanel pnlContent;
        private System.Windows.Forms.Panel pnlView;
        /// <summary>
        /// The grid. Bind gives it its column layout and RenderLoadingResults gives it its rows.
        /// Its CommandMenuCreated event builds the row menu through the method of the same name
        /// below, and its highlighted row is what the report and action handlers pass on.
        /// </summary>
        private ViewContainer mViewVehicles;
        private System.Windows.Forms.Panel pnlBottomLine;
        private System.Windows.Forms.Panel pnlActions;
        /// <summary>
        /// The action toolbar. Bind enables its items per right, and ScaleControl keeps its Font
        /// equal to the control's.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsActsVehicles;
        /// <summary>
        /// Split button. Clicking the button part runs tsbtnNewVehicleRetailCar_Click, which picks
        /// a command from the configured default vehicle class. Its drop-down holds the seven fixed
        /// New items, followed by the template items that Bind adds after them.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton tsbtnNewVehicleRetailCar;
        private System.Windows.Forms.Panel pnlTopLine;
        private System.Windows.Forms.Panel pnlSearch;
        /// <summary>
        /// The view picker. It holds the VehicleView lookups, and after a text search also a
        /// placeholder with Guid.Empty at index 0. cbtnSearch_Click inserts that placeholder and
        /// cboComp_ValueChanged removes it. The chosen real view is stored as a user variable and
        /// restored in Bind.
        /// </summary>
        private AppComboBox cboComp;
        private AppButton cbtnSearch;
        private AppTextBox ctlSearchText;
        /// <summary>
        /// Sale state filter, filled in Initialize; the Member of its selected lookup becomes
        /// VehicleParams.SaleState.
        /// </summary>
        private AppComboBox ctlSaleState;
        private System.Windows.Forms.Panel pnlSpacer;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleWholesaleTruck;
        /// <summary>
        /// Dealership filter, filled in Initialize with the owner company's dealerships; its
        /// SelectedGuid becomes VehicleParams.DLNumberDealershipId.
        /// </summary>
        private AppComboBox cboDealership;
        private AppButton cbtnClearFilters;
        private System.Windows.Forms.ToolStripSeparator tssNewVehicle;
        private System.Windows.Forms.ToolStripButton mtcmbtShowBuyersGuide;
        private System.Windows.Forms.ToolStripButton mtShowCIN;
        private System.Windows.Forms.ToolStripSeparator tssReports;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleWholesaleAuction;
        private System.Windows.Forms.ToolStripButton mtShowVehicleSummarySheet_MR1B;
        /// <summary>
        /// Chooses which field the search text is matched against; the Member of its selected
        /// lookup becomes VehicleParams.SearchField. ResetData puts it back on index 0.
        /// </summary>
        private AppComboBox cmbSearchField;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleWholesaleBackDeck;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleRetailTruck;
        /// <summary>
        /// Report drop-down: seven fixed items, then a separator and one item per report spec, both
        /// added by Bind after them.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mtsbtnShowReports;
        private System.Windows.Forms.ToolStripMenuItem mtsbShowPaymentSheet;
        /// <summary>
        /// Actions drop-down with fourteen fixed items. The handler of each one except mtCopyToMR1B
        /// sends the highlighted object as DataObject.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton mtsbtnITC;
        private System.Windows.Forms.ToolStripMenuItem mtPrintBOL;
        private System.Windows.Forms.ToolStripMenuItem mtVehicleDetails;
        private System.Windows.Forms.ToolStripMenuItem mtsbtnReProcessJDI;
        private System.Windows.Forms.ToolStripMenuItem mtPromoteMerchandising;
        private System.Windows.Forms.ToolStripMenuItem mtsbtnJDIHistory;
        private System.Windows.Forms.ToolStripMenuItem mtCreateAds;
        private System.Windows.Forms.ToolStripMenuItem mtShowMR1B_TextOnly;
        private System.Windows.Forms.ToolStripMenuItem mtShowBuyAtGateAgreement;
        private System.Windows.Forms.ToolStripMenuItem mtPricing;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleWholesaleserveOutLease;
        private System.Windows.Forms.ToolStripMenuItem mtFinancialInfo;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleWholesaleLongterm;
        private System.Windows.Forms.ToolStripMenuItem tsbtnNewVehicleRetailUsedWF;
        private System.Windows.Forms.ToolStripMenuItem mtPrintTelvaRexLetter;
        private System.Windows.Forms.ToolStripMenuItem mtExportProvenCarToLoanSuite;
        private System.Windows.Forms.ToolStripMenuItem mtExportMerchandisingToDMS;
        private System.Windows.Forms.ToolStripMenuItem mtShowFuelSaver;
        private System.Windows.Forms.ToolStripMenuItem mtCopyToMR1B;
        private System.Windows.Forms.ToolStripMenuItem mtArchiveDocuments;
        private System.Windows.Forms.ToolStripMenuItem mtArchiveHistory;
        private System.Windows.Forms.ToolStripMenuItem mtShowTelvaRexVehicle;
        private System.Windows.Forms.ToolStripMenuItem mtShowSuperArchive_CCC;
        private System.Windows.Forms.ToolStripMenuItem mtShowFuelAndSafetyLabel;

        /// <summary>
        /// InitializeComponent must run first because it creates the toolbar items. The three
        /// report buttons then get ClientImages.IconReport in place of the images the layout code
        /// loaded from resources.
        /// </summary>
        public TabVehicles()
        {
            InitializeComponent();
            mtShowCIN.Image = ClientImages.IconReport;
            mtShowVehicleSummarySheet_MR1B.Image = ClientImages.IconReport;
            mtsbtnShowReports.Image = ClientImages.IconReport;
        }
        /// <summary>
        /// Sets up what stays fixed for the tab: Enter on the form triggers Go, the title gets its
        /// font, and the three filter combos get their lookup lists. The control must already sit
        /// on a form, because the result of FindForm() is dereferenced at once.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            FindForm().AcceptButton = cbtnSearch;
            lblTitle.Font = GetFont(FontStyle.Bold, 1.4f);
            // set combos
            BFCompany bfc = GetBFCompany(CurrentUserContext);
            cboDealership.SetItems(bfc.SelectDealerships(CurrentUserContext.OwnerCompanyId, true));
            BFEnvironment bfe = GetBFEnvironment(CurrentUserContext);
            ctlSaleState.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.VehicleSoldState, Guid.Empty, false));
            cmbSearchField.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.VehicleSearchField, Guid.Empty, false));

            // Removing before adding leaves exactly one subscription when Initialize runs more
            // than once; removing a handler that is not attached does nothing.
            mViewVehicles.CommandMenuCreated -= CommandMenuCreated;
            mViewVehicles.CommandMenuCreated += CommandMenuCreated;
            // The view list is emptied only when no search text is pending, so that Bind refills
            // it from the lookups and the saved default. With text in the box, the items are kept,
            // including any placeholder left by a search.
            if (string.IsNullOrWhiteSpace(ctlSearchText.Value))
            {
                cboComp.ClearItems();
            }
            // Restarts the focus rule of SetNavigationMessage, so the next navigation focuses the
            // search box.
            _takeFocusCount = 0;
        }

        /// <summary>
        /// Prepares the tab and starts a load, in this order: column layout, template and report
        /// menus, rights, edition limits, saved field values and the view picker. The load comes
        /// last so that BuildLoadingParams finds cboComp filled and selected. Each call rebuilds
        /// the dynamic menu items from fresh queries.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            // Kept so that the load at the end of this method, and every later one, can highlight
            // this object's row.
            _selectedObject = doBase;
            BFEnvironment bfe = GetBFEnvironment(CurrentUserContext);

            DOConfigContainer container = bfe.SelectConfigContainer();
            string columnHeader = container.GetCustomFieldColumnHeader(EntityType.Vehicle);
            string columnBody = container.GetCustomFieldColumnBody(EntityType.Vehicle);
            // The custom field columns fill the {0} (names) and {1} (captions) slots of the vehicle list.
            mViewVehicles.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, String.Format(ViewDefinitions.MainVehicle, columnBody, columnHeader), null);
            
            // The split button's image follows the configured default vehicle class, the same
            // setting its click handler reads.
            tsbtnNewVehicleRetailCar.Image = GetVehicleBitmapLarge(container.ConfigGeneral.DefaultVehicleClass);

            // remove old vehicle templates and separator
            for (int i=tsbtnNewVehicleRetailCar.DropDownItems.Count-1; i >= 0; i--)
            {
                // Only AppMenuItem and AppMenuSeparator entries are removed, which are the kinds
                // this method adds. The seven items from the layout code are plain
                // ToolStripMenuItem and stay. Walking from the end lets RemoveAt work without
                // skipping the item that slides into the freed slot.
                if((tsbtnNewVehicleRetailCar.DropDownItems[i] is AppMenuItem) || (tsbtnNewVehicleRetailCar.DropDownItems[i] is AppMenuSeparator))
                {
                    tsbtnNewVehicleRetailCar.DropDownItems.RemoveAt(i);
                }
            }
            // Templates go after the fixed items. Example: with the 7 fixed items, index is 7, so
            // the separator lands at 7 and two templates at 8 and 9.
            int index = tsbtnNewVehicleRetailCar.DropDownItems.Count;
            // Re-queried on each Bind, so the list reflects the templates at that moment.
            DOBaseCollection collVehicleTemplates = GetBFVehicle(CurrentUserContext).SelectVehicleTemplates(false, true);
            if (collVehicleTemplates.Count > 0)
            {
                tsbtnNewVehicleRetailCar.DropDownItems.Insert(index++, new AppMenuSeparator());
                foreach (DOVehicleTemplate template in collVehicleTemplates)
                {
                    // The command is the template prefix followed by the template's Guid.
                    // MenuItemClicked passes it on together with the highlighted row's Id.
                    AppMenuItem mi = new AppMenuItem(template.MenuCaption, $"{ExternalConstants.VehicleTemplateCommand_Prefix}{template.VehicleTemplateId.ToString()}");
                    // Template items need the same right as the fixed New items.
                    mi.Enabled = HasSecurityRight(SecurityRight.TabVehicles_RetailVehicle_Add);
                    mi.Click += MenuItemClicked;
                    tsbtnNewVehicleRetailCar.DropDownItems.Insert(index++, mi);
                }
            }

            // remove old report specs and separator
            for (int i=mtsbtnShowReports.DropDownItems.Count-1; i >= 0; i--)
            {
                if((mtsbtnShowReports.DropDownItems[i] is AppMenuItem) || (mtsbtnShowReports.DropDownItems[i] is AppMenuSeparator))
                {
                    mtsbtnShowReports.DropDownItems.RemoveAt(i);
                }
            }
            // One item per vehicle report spec, each enabled by the right tied to its own
            // ReportSpecId.
            DOBaseCollection collReportSpecs = bfe.SelectReportSpecs(ReportSpecType.Vehicle, Guid.Empty, false);
            if (collReportSpecs.Count > 0)
            {
                // Add appends, so the separator and the specs follow the seven fixed report items.
                mtsbtnShowReports.DropDownItems.Add(new AppMenuSeparator());
                foreach (DOReportSpec specs in collReportSpecs)
                {
                    AppMenuItem mi = new AppMenuItem(specs.Name, $"{ExternalConstants.ReportSpecCommand_Prefix}{specs.ReportSpecId.ToString()}");
                    mi.Enabled = HasSecurityRight(specs.ReportSpecId);
                    mi.Click += MenuItemClicked;
                    mtsbtnShowReports.DropDownItems.Add(mi);
                }
            }
            // Apply Security Rights
            SetMenuItemEnabled(tsbtnNewVehicleWholesaleTruck, SecurityRight.TabVehicles_RetailVehicle_Add);
            // Each of the seven fixed New items needs TabVehicles_RetailVehicle_Add, whatever
            // vehicle class it creates.
            SetMenuItemEnabled(tsbtnNewVehicleWholesaleAuction, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(tsbtnNewVehicleWholesaleBackDeck, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(tsbtnNewVehicleRetailTruck, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(tsbtnNewVehicleWholesaleLongterm, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(tsbtnNewVehicleRetailUsedWF, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(tsbtnNewVehicleWholesaleserveOutLease, SecurityRight.TabVehicles_RetailVehicle_Add);
            
            // The built-in report buttons from here on are checked against report spec ids in
            // ExternalConstants, like the added report items above, instead of against a
            // SecurityRight.
            SetMenuItemEnabled(mtcmbtShowBuyersGuide, SecurityRight.TabVehicles_FTC_Add);
            SetMenuItemEnabled(mtShowCIN, ExternalConstants.ReportSpecId_CIN);
            SetMenuItemEnabled(mtShowVehicleSummarySheet_MR1B, ExternalConstants.ReportSpecId_VehicleSummarySheet);
            SetMenuItemEnabled(mtShowFuelSaver, ExternalConstants.ReportSpecId_FuelSaver);
            SetMenuItemEnabled(mtsbShowPaymentSheet, ExternalConstants.ReportSpecId_VehicleFinancialDetails);
            SetMenuItemEnabled(mtShowBuyAtGateAgreement, ExternalConstants.ReportSpecId_BuyAtGateAgreement);
            SetMenuItemEnabled(mtShowMR1B_TextOnly, ExternalConstants.ReportSpecId_MR1BTextOnly);
            SetMenuItemEnabled(mtShowTelvaRexVehicle, ExternalConstants.ReportSpecId_TelvaRexVehicleReport);

            // Actions items: most depend on TabVehicles_ITC_ViewFinance. Financial Info needs
            // TabVehicles_ITC_EditFinance, Vehicle Details needs TabVehicles_ViewVehicles, and the
            // merchandising and ads items have rights of their own.
            SetMenuItemEnabled(mtPromoteMerchandising, SecurityRight.EnhanceMerchandising);
            SetMenuItemEnabled(mtCreateAds, SecurityRight.PackageAds);
            SetMenuItemEnabled(mtPricing, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtVehicleDetails, SecurityRight.TabVehicles_ViewVehicles);
            SetMenuItemEnabled(mtFinancialInfo, SecurityRight.TabVehicles_ITC_EditFinance);
            SetMenuItemEnabled(mtPrintBOL, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtsbtnReProcessJDI, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtsbtnJDIHistory, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtPrintTelvaRexLetter, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtExportProvenCarToLoanSuite, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtExportMerchandisingToDMS, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtArchiveDocuments, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtArchiveHistory, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(mtCopyToMR1B, SecurityRight.TabVehicles_ITC_ViewFinance);
            // The plain Elbelio edition hides payment sheet, buy at gate, MR1B text only and
            // the whole Actions dropdown. Rights set above still apply in other editions.
            if (CachedLicense.ElbelioEdition == ElbelioEdition.Elbelio)
            {
                SetMenuItemVisible(mtsbShowPaymentSheet, false);
                SetMenuItemVisible(mtShowBuyAtGateAgreement, false);
                SetMenuItemVisible(mtShowMR1B_TextOnly, false);
                SetMenuItemVisible(mtsbtnITC, false);
                // Hides the item just after MR1B text only in the report drop-down; in the layout
                // order that is the Buy At Gate item. If the MR1B item were missing, IndexOf would
                // give -1 and item 0 would be hidden instead.
                int indx = mtsbtnShowReports.DropDownItems.IndexOf(mtShowMR1B_TextOnly);
                if (mtsbtnShowReports.DropDownItems.Count > indx + 1)
                    mtsbtnShowReports.DropDownItems[indx + 1].Visible = false;
            }
            // Runs after all enabling and hiding, so it sees the toolbar in its final state.
            ReviewToolStrip(tsActsVehicles);
            
            // apply user variable settings
            DODictionary userVarFields = SelectUserVariableFields(this.Name);
            // Applies the field values stored under this control's Name, the same key that
            // cbtnSearch_Click saves under.
            ApplyUserVariableField(userVarFields, this);

            // bind viewcontainer
            if (cboComp.CountItems() == 0)
            {
                // Reached only when the view picker is empty, which Initialize arranges when no
                // search text is pending; otherwise the current items and selection are left
                // alone.
                DOBaseCollection optionViewCollection = bfe.SelectLookupInternalCollection(LookupInternalCollection.VehicleView, Guid.Empty, false);
                cboComp.SetItems(optionViewCollection);
                // set view defaults
                DOUserVariable optionViewUserDefault = bfe.SelectUserVariable(UserVariableCategory.System, UserVariableSubCategory.Vehicle_Option);
                // A saved default is applied only if it is still one of the offered views. A stale
                // Guid leaves the selection as SetItems left it.
                if (optionViewUserDefault != null)
                {
                    Guid optionView = optionViewUserDefault.GetGuidVariable();
                    if (optionViewCollection.Get(optionView) != null)
                    {
                        cboComp.SelectedGuid = optionView;
                    }
                }
            }
            // Starts the search with the filters and view now in place; see BuildLoadingParams.
            StartLoading();
        }

        /// <summary>
        /// Reads the configuration value InboxPage_VehiclesTabRefresh. If it is absent, the filters
        /// are kept. If it is present, they are kept only when it parses as true. Examples: "True"
        /// or "true" keep them, while "False", "yes" or an empty value clear them, because TryParse
        /// leaves keepFilters false when parsing fails. Clearing starts no new load.
        /// </summary>
        public void TabDeactivating()
        {
            DOUserVariable vehiclesTabRefresh = GetBFEnvironment(CurrentUserContext).SelectUserVariable(UserVariableCategory.Configuration, UserVariableSubCategory.InboxPage_VehiclesTabRefresh);
            if (vehiclesTabRefresh != null)
            {
                bool keepFilters;
                bool.TryParse(vehiclesTabRefresh.Variable, out keepFilters);
                if (!keepFilters)
                {
                    ResetData();
                }
            }
        }

        /// <summary>
        /// Snapshots the five filters into a VehicleParams. The view, search field and sale state
        /// come from the selected DOLookupInternal of each combo, whose Member is cast to the
        /// matching enum. Each of these combos therefore needs a selection, since a null
        /// SelectedValue makes the Member access throw. The dealership is taken by SelectedGuid.
        /// </summary>
        protected override object BuildLoadingParams()
        {
            DOLookupInternal selectedView = (DOLookupInternal)cboComp.SelectedValue;
            DOLookupInternal soldState = (DOLookupInternal)ctlSaleState.SelectedValue;
            DOLookupInternal searchField = (DOLookupInternal)cmbSearchField.SelectedValue;
            return new VehicleParams((VehicleView)selectedView.Member, ctlSearchText.Value, (VehicleSearchField)searchField.Member, cboDealership.SelectedGuid, (VehicleSoldState)soldState.Member);
        }

        /// <summary>
        /// Runs the search for the VehicleParams it receives back as args.Obj; anything else yields
        /// null. Guid.Empty fills the fourth argument of SearchVehicles, which no filter here sets.
        /// </summary>
        protected override object BuildLoadingResults(object sender, Welvorio.Utilities.BusinessUtilities.Events.ObjectEventArgs args)
        {
            VehicleParams param = args.Obj as VehicleParams;
            if (param != null)
            {
                return GetBFVehicle(CurrentUserContext).SearchVehicles(param.VehicleView, param.SearchText, param.SearchField, Guid.Empty, param.DLNumberDealershipId, param.SaleState);
            }
            return null;
        }

        /// <summary>
        /// Shows a result collection in the grid, highlights the bound object again, then applies
        /// the licence checks to the shown vehicles. An args.Obj that is not a DOBaseCollection
        /// changes nothing; this includes a null result from BuildLoadingResults.
        /// </summary>
        protected override void RenderLoadingResults(object sender, Welvorio.Utilities.BusinessUtilities.Events.ObjectEventArgs args)
        {
            DOBaseCollection vehicles = args.Obj as DOBaseCollection;
            if (vehicles != null)
            {
                mViewVehicles.RefreshView(vehicles);
                if (_selectedObject != null)
                {
                    // The highlight is set only when the row is in the new result and is not
                    // already highlighted, so an unchanged highlight is left as it is.
                    if (mViewVehicles.HasItem(_selectedObject.Id) && mViewVehicles.GetHighlightedId() != _selectedObject.Id)
                    {
                        mViewVehicles.SetHighlightedItem(_selectedObject.Id);
                    }
                }
                BFLicensing bfl = GetBFLicensing(CurrentUserContext);
                string vehicleWarning = bfl.GetVehicleWarning(vehicles);
                // A null or empty warning shows no message.
                if (!string.IsNullOrEmpty(vehicleWarning))
                {
                    ShowMessage(CtlMessages.LICENSE_WARNING, vehicleWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                int waitSeconds = bfl.GetVehicleWaitSeconds(vehicles);
                // With a positive wait, the warning is shown again and again. Each modal box shows
                // the time left, and after it is dismissed the loop checks the clock again, until
                // the wait has passed. Example: with waitSeconds 90 the first box reads roughly 1
                // minute 30 seconds, and dismissing it 40 seconds later brings a box reading about
                // 0 minutes 50 seconds.
                if (waitSeconds > 0)
                {
                    DateTime end = DateTime.Now.AddSeconds(waitSeconds);
                    while ((end - DateTime.Now).TotalSeconds > 0)
                    {
                        // Minutes and Seconds are the TimeSpan components, not totals, so 130
                        // seconds left reads as 2 and 10.
                        string lActive = string.Format(CtlMessages.LICENSE_WARNING_ADDITIONAL_WAIT, vehicleWarning, (end - DateTime.Now).Minutes, (end - DateTime.Now).Seconds);
                        ShowMessage(CtlMessages.LICENSE_WARNING, lActive, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        
        /// <summary>
        /// The loading text is whatever status the grid reports.
        /// </summary>
        protected override string DisplayLoadingMessage()
        {
            return mViewVehicles.Status;
        }

        /// <summary>
        /// On a true flag, and only while this tab's form is the active one, focus goes to the
        /// search box the first time or when the grid is empty, and to the grid after that. The
        /// counter grows on every true flag, even when the form is not active and nothing was
        /// focused.
        /// </summary>
        protected override void SetNavigationMessage(object sender, Welvorio.Utilities.Common.Events.BooleanEventArgs e)
        {
            base.SetNavigationMessage(sender, e);
            if (e.BooleanValue)
            {
                if (Form.ActiveForm == FindForm())
                {
                    if (_takeFocusCount == 0 || mViewVehicles.GetObjects().Count == 0)
                    {
                        ctlSearchText.Focus();    
                    }
                    else
                    {
                        mViewVehicles.TakeFocus();
                    }
                }
                int temp = _takeFocusCount;
                _takeFocusCount = temp + 1;
            }
        }

        /// <summary>
        /// Runs a search from the search bar. IsBinding stays true for the whole method, so
        /// changing cboComp here skips cboComp_ValueChanged's logic. The finally block clears the
        /// flag even if loading or saving throws.
        /// </summary>
        private void cbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                IsBinding = true;
                // When a real view is selected, a placeholder with Guid.Empty and the
                // default-location caption is put at index 0 and selected, so the load reads the
                // placeholder instead of that view. If the placeholder is already selected, no
                // second one is added.
                if (cboComp.SelectedGuid == Guid.Empty)
                {
                    StartLoading();
                }
                else
                {
                    DOLookupInternal dummy = new DOLookupInternal();
                    dummy.Id = Guid.Empty;
                    dummy.Name = CtlMessages.TAB_VEHICLES_DEFAULT_LOCATION;
                    cboComp.InsertItem(0, dummy);
                    cboComp.SelectedIndex = 0;
                    StartLoading();
                }
                // save tab settings
                SaveUserVariableFields(this, Name);
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// Only clears the filters; the grid keeps its rows until the next load.
        /// </summary>
        private void cbtnClearFilters_Click(object sender, EventArgs e)
        {
            ResetData();
        }

        /// <summary>
        /// Resets the search bar to empty text and to the first entry of each of the three filter
        /// combos, then focuses the text box. It starts no load and leaves cboComp and any
        /// placeholder as they are. Setting SelectedIndex 0 requires each combo to hold at least
        /// one item.
        /// </summary>
        private void ResetData()
        {
            ctlSearchText.Value = string.Empty;
            cmbSearchField.SelectedIndex = 0;
            cboDealership.SelectedIndex = 0;
            ctlSaleState.SelectedIndex = 0;
            ctlSearchText.Focus();
        }

        /// <summary>
        /// Reacts to a change of view. While IsBinding is true it does nothing. Picking a real view
        /// drops the search placeholder at index 0, clears the search text and stores the view as
        /// the user's default, which Bind restores. Picking the placeholder itself stores nothing.
        /// In both cases a load starts.
        /// </summary>
        private void cboComp_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
            {
                return;
            }

            if (cboComp.SelectedGuid != Guid.Empty)
            {
                // Checks index 0 only, the slot cbtnSearch_Click uses for the placeholder.
                if (cboComp.GetItem(0).Id == Guid.Empty)
                {
                    cboComp.RemoveItemAt(0);
                    ctlSearchText.Value = string.Empty;
                }
                GetBFEnvironment(CurrentUserContext).SaveUserVariable(UserVariableCategory.System, UserVariableSubCategory.Vehicle_Option, cboComp.SelectedGuid.ToString());
            }
            StartLoading();
        }

        /// <summary>
        /// Forwards grid commands to the tab's listeners with this tab as sender. UpdateResultItem
        /// with an empty Id is dropped.
        /// </summary>
        private void mViewVehicles_CommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            if (e.Command == Command.UpdateResultItem && e.Id == Guid.Empty)
            {
                return;
            }
            OnCommandInvoked(this, e);
        }

        /// <summary>
        /// Builds the row menu each time the grid asks for one. LoadRowMenu lays down the fixed
        /// items; then state-dependent items are swapped in or added, templates and report specs
        /// are appended, and rights, row state and edition limits are applied, in that order. dr is
        /// the highlighted row and is read only when selectedIds holds at least one Id.
        /// </summary>
        private void CommandMenuCreated(ContextMenuStrip menu, Guid[] selectedIds, Guid viewId)
        {
            LoadRowMenu(menu);
            BFVehicle bfv = GetBFVehicle(CurrentUserContext);
            DOVehicleResult dr = mViewVehicles.GetHighlightedObject() as DOVehicleResult;

            //If they selected a non-active vehicle, add an Activate Vehicle menu option.
            if (selectedIds != null && selectedIds.Length > 0)
            {
                // An inactive vehicle gets Activate in the exact slot that Deactivate had. If no
                // Deactivate item is found, nothing is swapped.
                if (!dr.Active)
                {
                    ToolStripItem deactivate = FindMenuItem(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE);
                    if (deactivate != null)
                    {
                        int index = menu.Items.IndexOf(deactivate);
                        menu.Items.RemoveAt(index);
                        AppMenuItem activate = new AppMenuItem(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ACTIVATE, CtlMessages.TAB_VEHICLES_COMMAND_ACTIVATE);
                        menu.Items.Insert(index, activate);
                    }
                }

                //If a vehicle is Sold To Other or Wholesale Sold, add an On Behalf menu option.
                if (dr.PurchaseType != null)
                {
                    // Vehicles that are on-behalf wholesale sold always get the submenu; retail
                    // sold ones get it only while active. Wholesale adds Agreement before Purchase
                    // and Return, retail only Purchase and Return. The submenu goes at the end of
                    // the menu, after a separator.
                    if (dr.PurchaseType.Member == (int)PurchaseTypeType.OnBehalfOf_WholesaleSold || (dr.PurchaseType.Member == (int)PurchaseTypeType.OnBehalfOf_RetailSold && dr.Active))
                    {
                        AppMenuItem onBehalfMenu = new AppMenuItem(dr.PurchaseType.Member == (int)PurchaseTypeType.OnBehalfOf_WholesaleSold ? CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_WHOLESALE : CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_RETAIL, ClientImages.IconOnBehalf);
                        // find on behalf report menu item
                        if (dr.PurchaseType.Member == (int)PurchaseTypeType.OnBehalfOf_WholesaleSold)
                        {
                            AppMenuItem onBehalfAgreement = new AppMenuItem(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_AGREEMENT, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_AGREEMENT, ClientImages.IconOnBehalfAgreement);
                            onBehalfMenu.DropDownItems.Add(onBehalfAgreement);
                        }
                        AppMenuItem onBehalfPurchase = new AppMenuItem(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_PURCHASE, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_PURCHASE, ClientImages.IconOnBehalfPurchase);
                        onBehalfMenu.DropDownItems.Add(onBehalfPurchase);
                        AppMenuItem onBehalfReturn = new AppMenuItem(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF_RETURN, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_RETURN, ClientImages.IconOnBehalfReturn);
                        onBehalfMenu.DropDownItems.Add(onBehalfReturn);
                        menu.Items.Add(new AppMenuSeparator());
                        menu.Items.Add(onBehalfMenu);
                    }
                }
            }
            // add vehicle templates
            DOBaseCollection collVehicleTemplates = bfv.SelectVehicleTemplates(false, true);
            if (collVehicleTemplates.Count > 0)
            {
                // Relies on LoadRowMenu putting the New drop-down at position 0. The template
                // items carry the same prefixed command as those built in Bind.
                ToolStripDropDownItem addVehicle = menu.Items[0] as ToolStripDropDownItem;
                if (addVehicle != null)
                {
                    addVehicle.DropDownItems.Add(new AppMenuSeparator());
                    foreach (DOVehicleTemplate template in collVehicleTemplates)
                    {
                        AppMenuItem mi = new AppMenuItem(template.MenuCaption, $"{ExternalConstants.VehicleTemplateCommand_Prefix}{template.VehicleTemplateId.ToString()}");
                        mi.Enabled = HasSecurityRight(SecurityRight.TabVehicles_RetailVehicle_Add);
                        addVehicle.DropDownItems.Add(mi);
                    }
                }
            }

            // add report menu
            BFEnvironment bfe = GetBFEnvironment(CurrentUserContext);
            DOBaseCollection collReportSpecs = bfe.SelectReportSpecs(ReportSpecType.Vehicle, Guid.Empty, false);
            if (collReportSpecs.Count > 0)
            {
                // The Show drop-down is found by its text, which is the caption LoadRowMenu gives
                // it.
                ToolStripDropDownItem show = FindMenuItemByText(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW);
                if (show != null)
                {
                    show.DropDownItems.Add(new AppMenuSeparator());
                    foreach (DOReportSpec specs in collReportSpecs)
                    {
                        AppMenuItem mi = new AppMenuItem(specs.Name, $"{ExternalConstants.ReportSpecCommand_Prefix}{specs.ReportSpecId.ToString()}");
                        mi.Enabled = HasSecurityRight(specs.ReportSpecId);
                        show.DropDownItems.Add(mi);
                    }
                }
            }
            
            // The same rights as on the toolbar in Bind, applied here to the menu items matching
            // each command or caption constant. Report entries again depend on report spec ids.
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleRetail, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleWholesale, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleAuction, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleBackDeck, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleRentalLease, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleUsedWorkingFurther, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleRetailV314, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_NEW_VEHICLE_BASE, SecurityRight.TabVehicles_RetailVehicle_Add);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_EDIT, SecurityRight.TabVehicles_Edit);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE, SecurityRight.TabVehicles_Edit);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleFTC, SecurityRight.TabVehicles_FTC_Add);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_CIN, ExternalConstants.ReportSpecId_CIN);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_INFO_SHEET, ExternalConstants.ReportSpecId_VehicleSummarySheet);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_SAVER, ExternalConstants.ReportSpecId_FuelSaver);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_ELEC_LABEL, ExternalConstants.ReportSpecId_FuelAndSafetyLabel);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_PAYMENT_SHEET, ExternalConstants.ReportSpecId_VehicleFinancialDetails);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_BUY_AT_GATE_AGREEMENT, ExternalConstants.ReportSpecId_BuyAtGateAgreement);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT, ExternalConstants.ReportSpecId_MR1BTextOnly);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_TELVAREX_VEHICLE, ExternalConstants.ReportSpecId_TelvaRexVehicleReport);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_AGREEMENT, ExternalConstants.ReportSpecId_OnBehalfAgreement);

            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_VIEW_VEHICLE_SPEC, SecurityRight.TabVehicles_ViewVehicles);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_FINANCIAL_INFO, SecurityRight.TabVehicles_ITC_EditFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRICING, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ENHANCE_MERCHANDISING, SecurityRight.EnhanceMerchandising);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_CREATE_ADS, SecurityRight.PackageAds);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_BILL_OF_SALE, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_REPULLJDI, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_JDI_HISTORY, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_TELVAREX_LETTER, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_CONTEXT_MENU_EXPORT_PROVENCAR, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_CONTEXT_MENU_ITEM_EXPORT_MERCHANDISING, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_DOCUMENTS, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_HISTORY, SecurityRight.TabVehicles_ITC_ViewFinance);
            SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_CopyReportToVehicle, SecurityRight.TabVehicles_ITC_ViewFinance);
            // On-behalf Purchase needs TabVehicles_PullWholesaleVehicle_Edit; Return needs the
            // plain edit right.
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_PURCHASE, SecurityRight.TabVehicles_PullWholesaleVehicle_Edit);
            SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_RETURN, SecurityRight.TabVehicles_Edit);

            // Row state comes after the rights, so it can only take items away. A deactivated
            // vehicle loses FTC, Edit, Activate and Deactivate. A vehicle that IsVehicleReadOnly
            // reports as read-only loses Edit, Activate, Deactivate and both on-behalf commands.
            if (selectedIds != null && selectedIds.Length > 0)
            {
                if (dr.VehicleStatus.Member == (int)VehicleStatus.Deactivated)
                {
                    SetMenuItemEnabled(menu.Items, ExternalConstants.TabVehiclesCommand_ShowVehicleFTC, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_EDIT, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_ACTIVATE, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE, false);
                }
                if (bfv.IsVehicleReadOnly(dr))
                {
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_EDIT, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_ACTIVATE, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_PURCHASE, false);
                    SetMenuItemEnabled(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_RETURN, false);
                }
            }
            
            // Hides the same report items that Bind hides on the toolbar. It also hides the
            // vehicle spec, financial info, pricing, merchandising, ads and on-behalf agreement
            // entries wherever the lookups find them.
            if (CachedLicense.ElbelioEdition == ElbelioEdition.Elbelio)
            {
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_PAYMENT_SHEET, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_BUY_AT_GATE_AGREEMENT, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT, false);
                ToolStripDropDownItem show1 = FindMenuItemByText(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW);
                if (show1 != null)
                {
                    // As on the toolbar, the entry right after MR1B text only is hidden as well;
                    // in LoadRowMenu's order that is Buy At Gate.
                    ToolStripItem item = FindMenuItem(show1.DropDownItems, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT);
                    if (item != null)
                    {
                        int index = show1.DropDownItems.IndexOf(item);

                        if (show1.DropDownItems.Count > index + 1)
                            show1.DropDownItems[index + 1].Visible = false;
                    }
                }
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_VIEW_VEHICLE_SPEC, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_FINANCIAL_INFO, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRICING, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ENHANCE_MERCHANDISING, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_CREATE_ADS, false);
                SetMenuItemVisible(menu.Items, CtlMessages.TAB_VEHICLES_COMMAND_SHOW_ON_BEHALF_AGREEMENT, false);
                ToolStripDropDownItem show2 = FindMenuItemByText(menu.Items, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ON_BEHALF);
                if (show2 != null)
                {
                    // Hides the on-behalf entry that was found and the entry that follows it, if
                    // there is one.
                    int index = menu.Items.IndexOf(show2);
                    menu.Items[index].Visible = false;
                    if (menu.Items.Count > index + 1)
                        menu.Items[index + 1].Visible = false;
                }
            }
            // Runs last, so it sees the menu with all enabling and hiding done.
            ReviewToolStrip(menu);
        }

        /// <summary>
        /// The row menu's items that CommandMenuCreated reads and adjusts: first the new vehicle
        /// drop-down (the toolbar's New items and commands), then the row's Edit, Deactivate, Delete
        /// and Revert, and the Show drop-down of the toolbar's reports. The grid hands over an empty menu.
        /// </summary>
        private void LoadRowMenu(ContextMenuStrip menu)
        {
            // Reuses the split button's caption and image. Its Name is set to the constant that
            // CommandMenuCreated passes when it sets this item's right.
            AppMenuItem addVehicle = new AppMenuItem(tsbtnNewVehicleRetailCar.Text, tsbtnNewVehicleRetailCar.Image);
            addVehicle.Name = CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_NEW_VEHICLE_BASE;
            // Each entry copies the caption and image of a toolbar New item and sends the command
            // that item's click handler raises. For example, the entry captioned Retail vehicle
            // sends TabVehiclesCommand_ShowVehicleRetail.
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleWholesaleTruck.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleRetail, tsbtnNewVehicleWholesaleTruck.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleWholesaleAuction.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleWholesale, tsbtnNewVehicleWholesaleAuction.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleWholesaleBackDeck.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleAuction, tsbtnNewVehicleWholesaleBackDeck.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleRetailTruck.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleBackDeck, tsbtnNewVehicleRetailTruck.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleWholesaleLongterm.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleRentalLease, tsbtnNewVehicleWholesaleLongterm.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleRetailUsedWF.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleUsedWorkingFurther, tsbtnNewVehicleRetailUsedWF.Image));
            addVehicle.DropDownItems.Add(new AppMenuItem(tsbtnNewVehicleWholesaleserveOutLease.Text, ExternalConstants.TabVehiclesCommand_ShowVehicleRetailV314, tsbtnNewVehicleWholesaleserveOutLease.Image));
            menu.Items.Add(addVehicle);
            menu.Items.Add(new AppMenuSeparator());
            // Edit and Deactivate carry caption constants as commands, the same constants
            // CommandMenuCreated uses to swap Deactivate and to set rights. Delete and Revert
            // carry ViewCommands values.
            menu.Items.Add(new AppMenuItem("Edit", CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_EDIT));
            menu.Items.Add(new AppMenuItem("Deactivate", CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_DEACTIVATE));
            menu.Items.Add(new AppMenuItem("Delete", ViewCommands.VehicleDelete));
            menu.Items.Add(new AppMenuItem("Revert", ViewCommands.VehicleCopy));
            menu.Items.Add(new AppMenuSeparator());
            AppMenuItem show = new AppMenuItem(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW, ClientImages.IconReport);
            // The Show entries copy the toolbar captions. CIN and the summary sheet, which are
            // top-level buttons on the toolbar, sit inside this drop-down here.
            show.DropDownItems.Add(new AppMenuItem(mtShowCIN.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_CIN));
            show.DropDownItems.Add(new AppMenuItem(mtShowVehicleSummarySheet_MR1B.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_INFO_SHEET));
            show.DropDownItems.Add(new AppMenuItem(mtShowTelvaRexVehicle.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_TELVAREX_VEHICLE));
            show.DropDownItems.Add(new AppMenuItem(mtShowFuelSaver.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_SAVER));
            show.DropDownItems.Add(new AppMenuItem(mtShowFuelAndSafetyLabel.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_ELEC_LABEL));
            show.DropDownItems.Add(new AppMenuItem(mtsbShowPaymentSheet.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_PAYMENT_SHEET));
            show.DropDownItems.Add(new AppMenuItem(mtShowMR1B_TextOnly.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT));
            show.DropDownItems.Add(new AppMenuItem(mtShowBuyAtGateAgreement.Text, CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_BUY_AT_GATE_AGREEMENT));
            menu.Items.Add(show);
        }

        /// <summary>
        /// The split button's own click. Only a user with TabVehicles_RetailVehicle_Add gets a
        /// result: it reads the current default vehicle class and raises the command of the
        /// matching New item, so Auction, for example, raises
        /// TabVehiclesCommand_ShowVehicleAuction. A class outside the seven listed raises nothing.
        /// The drop-down handlers below do not check the right and rely on Bind having disabled
        /// their items.
        /// </summary>
        private void tsbtnNewVehicleRetailCar_Click(object sender, EventArgs e)
        {
            if (HasSecurityRight(SecurityRight.TabVehicles_RetailVehicle_Add))
            {
                // Read fresh on each click, not taken from the config container used in Bind.
                DOConfigGeneral configgeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
                if (configgeneral.DefaultVehicleClass == VehicleClass.Retail)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRetail);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.Wholesale)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleWholesale);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.Auction)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleAuction);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.BackDeck)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleBackDeck);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.RentalLease)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRentalLease);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.Used_WorkingFurther)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleUsedWorkingFurther);
                    OnCommandInvoked(this, commandEventArgs);
                }
                else if (configgeneral.DefaultVehicleClass == VehicleClass.ServeOutLease)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRetailV314);
                    OnCommandInvoked(this, commandEventArgs);
                }
            }
        }

        /// <summary>
        /// Handler of the item captioned Retail vehicle. Like every New item handler, it sends a
        /// bare command with no Id.
        /// </summary>
        private void tsbtnNewVehicleWholesaleTruck_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRetail);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Handler of the item captioned Wholesale vehicle.
        /// </summary>
        private void tsbtnNewVehicleWholesaleAuction_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleWholesale);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Handler of the item captioned Auction vehicle.
        /// </summary>
        private void tsbtnNewVehicleWholesaleBackDeck_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleAuction);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Handler of the item captioned Back deck vehicle.
        /// </summary>
        private void tsbtnNewVehicleRetailTruck_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleBackDeck);
            OnCommandInvoked(this, commandEventArgs);

        }

        /// <summary>
        /// Handler of the item captioned Rental / lease vehicle.
        /// </summary>
        private void tsbtnNewVehicleWholesaleLongterm_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRentalLease);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Handler of the item captioned Used working further.
        /// </summary>
        private void tsbtnNewVehicleRetailUsedWF_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleUsedWorkingFurther);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Handler of the item captioned Serve out lease; it sends
        /// TabVehiclesCommand_ShowVehicleRetailV314.
        /// </summary>
        private void tsbtnNewVehicleWholesaleserveOutLease_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleRetailV314);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// The only handler here that checks for a highlighted row. With none, it shows a message
        /// and sends nothing; otherwise it sends the FTC command with that row's Id.
        /// </summary>
        private void mtsbtnShowBuyersGuide_Click(object sender, EventArgs e)
        {
            DOBase currentObject = mViewVehicles.GetHighlightedObject();
            if (currentObject == null)
            {
                ShowMessage(CtlMessages.TAB_VEHICLES_NO_VEHICLE_SELECTED, CtlMessages.TAB_VEHICLES_NO_VEHICLE_SELECTED_MESSAGE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            CommandEventArgs commandEventArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_ShowVehicleFTC, currentObject.Id);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Report handlers send a caption constant as the command, plus whatever GetHighlightedId
        /// returns, even when no row is highlighted.
        /// </summary>
        private void mtShowCIN_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_CIN, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        private void mtShowVehicleSummarySheet_MR1B_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_INFO_SHEET, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        private void mtShowFuelSaver_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_SAVER, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        private void mtShowFuelAndSafetyLabel_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_FUEL_ELEC_LABEL, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        private void mtsbShowPaymentSheet_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_PAYMENT_SHEET, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        private void mtShowTelvaRexVehicle_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_TELVAREX_VEHICLE, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Same pattern, sending the super archiving command with the highlighted Id.
        /// </summary>
        private void mtShowSuperArchive_CCC_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SUPER_ARCHIVING, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Shared click handler of the template and report-spec items added by Bind. It sends the
        /// item's own Command, the prefix plus Guid, with the highlighted row's Id. Senders that
        /// are not AppMenuItem are ignored.
        /// </summary>
        private void MenuItemClicked(object sender, EventArgs e)
        {
            AppMenuItem appMenuItem = sender as AppMenuItem;
            if (appMenuItem != null)
            {
                CommandEventArgs cmdArgs = new CommandEventArgs(appMenuItem.Command, mViewVehicles.GetHighlightedId());
                OnCommandInvoked(this, cmdArgs);
            }
        }

        /// <summary>
        /// The Actions handlers send the highlighted object itself as DataObject, not an Id.
        /// </summary>
        private void mtPrintBOL_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_BILL_OF_SALE);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtVehicleDetails_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_VIEW_VEHICLE_SPEC);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtFinancialInfo_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_FINANCIAL_INFO);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtsbtnReProcessJDI_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_REPULLJDI);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtCreateAds_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_CREATE_ADS);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtPricing_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRICING);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtPromoteMerchandising_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ENHANCE_MERCHANDISING);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtsbtnJDIHistory_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_JDI_HISTORY);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtPrintTelvaRexLetter_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_PRINT_TELVAREX_LETTER);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtExportProvenCarToLoanSuite_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_CONTEXT_MENU_EXPORT_PROVENCAR);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtExportMerchandisingToDMS_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_CONTEXT_MENU_ITEM_EXPORT_MERCHANDISING);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtArchiveDocuments_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_DOCUMENTS);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtArchiveHistory_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_ARCHIVE_HISTORY);
            cmdArgs.DataObject = mViewVehicles.GetHighlightedObject();
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtShowMR1B_TextOnly_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_MR1B_TEXT, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, cmdArgs);
        }

        private void mtShowBuyAtGateAgreement_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW_BUY_AT_GATE_AGREEMENT, mViewVehicles.GetHighlightedId());
            OnCommandInvoked(this, cmdArgs);
        }

        /// <summary>
        /// Sends the copy command with neither an Id nor a DataObject.
        /// </summary>
        private void mtCopyToMR1B_Click(object sender, EventArgs e)
        {
            CommandEventArgs cmdArgs = new CommandEventArgs(ExternalConstants.TabVehiclesCommand_CopyReportToVehicle);
            OnCommandInvoked(this, cmdArgs);
        }

        /// <summary>
        /// Keeps the toolbar's font equal to the control's after scaling. The null check covers any
        /// call before InitializeComponent has created the toolbar.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (tsActsVehicles != null)
            {
                tsActsVehicles.Font = this.Font;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The held components are released only on an explicit Dispose, not from a finalizer;
            // the base then disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls. Docking goes from the last added control to the
        /// first, so pnlTitle sits on top, then pnlSpacer, and pnlContent fills the rest. Inside
        /// pnlContent, the search bar, top line, toolbar and bottom line stack downward and the
        /// grid fills what remains. The Click events of each menu item and button are wired here,
        /// as are the grid's CommandInvoked, the view picker's ValueChanged and the split button's
        /// ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabVehicles));
            this.pnlTitle = new AppPanel();
            this.lblTitle = new AppLabel();
            this.pnlContent = new AppPanel();
            this.pnlView = new System.Windows.Forms.Panel();
            this.mViewVehicles = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.pnlBottomLine = new System.Windows.Forms.Panel();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.tsActsVehicles = new System.Windows.Forms.ToolStrip();
            this.tsbtnNewVehicleRetailCar = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbtnNewVehicleWholesaleTruck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleWholesaleAuction = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleWholesaleBackDeck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleRetailTruck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleWholesaleLongterm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleRetailUsedWF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnNewVehicleWholesaleserveOutLease = new System.Windows.Forms.ToolStripMenuItem();
            this.tssNewVehicle = new System.Windows.Forms.ToolStripSeparator();
            this.mtcmbtShowBuyersGuide = new System.Windows.Forms.ToolStripButton();
            this.tssReports = new System.Windows.Forms.ToolStripSeparator();
            this.mtShowCIN = new System.Windows.Forms.ToolStripButton();
            this.mtShowVehicleSummarySheet_MR1B = new System.Windows.Forms.ToolStripButton();
            this.mtsbtnShowReports = new System.Windows.Forms.ToolStripDropDownButton();
            this.mtShowTelvaRexVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.mtShowFuelSaver = new System.Windows.Forms.ToolStripMenuItem();
            this.mtsbShowPaymentSheet = new System.Windows.Forms.ToolStripMenuItem();
            this.mtShowMR1B_TextOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.mtShowBuyAtGateAgreement = new System.Windows.Forms.ToolStripMenuItem();
            this.mtShowSuperArchive_CCC = new System.Windows.Forms.ToolStripMenuItem();
            this.mtsbtnITC = new System.Windows.Forms.ToolStripDropDownButton();
            this.mtPrintBOL = new System.Windows.Forms.ToolStripMenuItem();
            this.mtVehicleDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mtFinancialInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mtsbtnReProcessJDI = new System.Windows.Forms.ToolStripMenuItem();
            this.mtPricing = new System.Windows.Forms.ToolStripMenuItem();
            this.mtPromoteMerchandising = new System.Windows.Forms.ToolStripMenuItem();
            this.mtCreateAds = new System.Windows.Forms.ToolStripMenuItem();
            this.mtsbtnJDIHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mtPrintTelvaRexLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.mtExportProvenCarToLoanSuite = new System.Windows.Forms.ToolStripMenuItem();
            this.mtExportMerchandisingToDMS = new System.Windows.Forms.ToolStripMenuItem();
            this.mtArchiveDocuments = new System.Windows.Forms.ToolStripMenuItem();
            this.mtArchiveHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.mtCopyToMR1B = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTopLine = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.cmbSearchField = new AppComboBox();
            this.cbtnClearFilters = new AppButton();
            this.cboDealership = new AppComboBox();
            this.ctlSaleState = new AppComboBox();
            this.cboComp = new AppComboBox();
            this.cbtnSearch = new AppButton();
            this.ctlSearchText = new AppTextBox();
            this.pnlSpacer = new System.Windows.Forms.Panel();
            this.mtShowFuelAndSafetyLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTitle.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlView.SuspendLayout();
            this.pnlActions.SuspendLayout();
            this.tsActsVehicles.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.DimGray;
            this.pnlTitle.BorderColor = System.Drawing.Color.DimGray;
            this.pnlTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(800, 32);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Caption = "Vehicles";
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(4, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(136, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.BorderColor = System.Drawing.Color.DimGray;
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContent.Controls.Add(this.pnlView);
            this.pnlContent.Controls.Add(this.pnlBottomLine);
            this.pnlContent.Controls.Add(this.pnlActions);
            this.pnlContent.Controls.Add(this.pnlTopLine);
            this.pnlContent.Controls.Add(this.pnlSearch);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 35);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            this.pnlContent.Size = new System.Drawing.Size(800, 365);
            this.pnlContent.TabIndex = 2;
            // 
            // pnlView
            // 
            this.pnlView.BackColor = System.Drawing.Color.White;
            this.pnlView.Controls.Add(this.mViewVehicles);
            this.pnlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlView.Location = new System.Drawing.Point(6, 65);
            this.pnlView.Name = "pnlView";
            this.pnlView.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlView.Size = new System.Drawing.Size(788, 294);
            this.pnlView.TabIndex = 2;
            // 
            // mViewVehicles
            // 
            this.mViewVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mViewVehicles.Location = new System.Drawing.Point(0, 3);
            this.mViewVehicles.Name = "mViewVehicles";
            this.mViewVehicles.Size = new System.Drawing.Size(788, 291);
            this.mViewVehicles.TabIndex = 0;
            this.mViewVehicles.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.mViewVehicles_CommandInvoked);
            // 
            // pnlBottomLine
            // 
            this.pnlBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBottomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottomLine.ForeColor = System.Drawing.Color.Black;
            this.pnlBottomLine.Location = new System.Drawing.Point(6, 64);
            this.pnlBottomLine.Name = "pnlBottomLine";
            this.pnlBottomLine.Size = new System.Drawing.Size(788, 1);
            this.pnlBottomLine.TabIndex = 3;
            // 
            // pnlActions
            // 
            this.pnlActions.BackColor = System.Drawing.Color.White;
            this.pnlActions.Controls.Add(this.tsActsVehicles);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlActions.Location = new System.Drawing.Point(6, 34);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlActions.Size = new System.Drawing.Size(788, 30);
            this.pnlActions.TabIndex = 1;
            // 
            // tsActsVehicles
            // 
            this.tsActsVehicles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsActsVehicles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewVehicleRetailCar,
            this.tssNewVehicle,
            this.mtcmbtShowBuyersGuide,
            this.tssReports,
            this.mtShowCIN,
            this.mtShowVehicleSummarySheet_MR1B,
            this.mtsbtnShowReports,
            this.mtsbtnITC});
            this.tsActsVehicles.Location = new System.Drawing.Point(0, 3);
            this.tsActsVehicles.Name = "tsActsVehicles";
            this.tsActsVehicles.Size = new System.Drawing.Size(788, 25);
            this.tsActsVehicles.TabIndex = 0;
            // 
            // tsbtnNewVehicleRetailCar
            // 
            this.tsbtnNewVehicleRetailCar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNewVehicleWholesaleTruck,
            this.tsbtnNewVehicleWholesaleAuction,
            this.tsbtnNewVehicleWholesaleBackDeck,
            this.tsbtnNewVehicleRetailTruck,
            this.tsbtnNewVehicleWholesaleLongterm,
            this.tsbtnNewVehicleRetailUsedWF,
            this.tsbtnNewVehicleWholesaleserveOutLease});
            this.tsbtnNewVehicleRetailCar.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleRetail;
            this.tsbtnNewVehicleRetailCar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnNewVehicleRetailCar.Name = "tsbtnNewVehicleRetailCar";
            this.tsbtnNewVehicleRetailCar.Size = new System.Drawing.Size(63, 22);
            this.tsbtnNewVehicleRetailCar.Text = "New";
            this.tsbtnNewVehicleRetailCar.ButtonClick += new System.EventHandler(this.tsbtnNewVehicleRetailCar_Click);
            // 
            // tsbtnNewVehicleWholesaleTruck
            // 
            this.tsbtnNewVehicleWholesaleTruck.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleRetail;
            this.tsbtnNewVehicleWholesaleTruck.Name = "tsbtnNewVehicleWholesaleTruck";
            this.tsbtnNewVehicleWholesaleTruck.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleWholesaleTruck.Text = "Retail vehicle";
            this.tsbtnNewVehicleWholesaleTruck.Click += new System.EventHandler(this.tsbtnNewVehicleWholesaleTruck_Click);
            // 
            // tsbtnNewVehicleWholesaleAuction
            // 
            this.tsbtnNewVehicleWholesaleAuction.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleWholesale;
            this.tsbtnNewVehicleWholesaleAuction.Name = "tsbtnNewVehicleWholesaleAuction";
            this.tsbtnNewVehicleWholesaleAuction.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleWholesaleAuction.Text = "Wholesale vehicle";
            this.tsbtnNewVehicleWholesaleAuction.Click += new System.EventHandler(this.tsbtnNewVehicleWholesaleAuction_Click);
            // 
            // tsbtnNewVehicleWholesaleBackDeck
            // 
            this.tsbtnNewVehicleWholesaleBackDeck.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleAuction;
            this.tsbtnNewVehicleWholesaleBackDeck.Name = "tsbtnNewVehicleWholesaleBackDeck";
            this.tsbtnNewVehicleWholesaleBackDeck.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleWholesaleBackDeck.Text = "Auction vehicle";
            this.tsbtnNewVehicleWholesaleBackDeck.Click += new System.EventHandler(this.tsbtnNewVehicleWholesaleBackDeck_Click);
            // 
            // tsbtnNewVehicleRetailTruck
            // 
            this.tsbtnNewVehicleRetailTruck.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleBackDeck;
            this.tsbtnNewVehicleRetailTruck.Name = "tsbtnNewVehicleRetailTruck";
            this.tsbtnNewVehicleRetailTruck.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleRetailTruck.Text = "Back deck vehicle";
            this.tsbtnNewVehicleRetailTruck.Click += new System.EventHandler(this.tsbtnNewVehicleRetailTruck_Click);
            // 
            // tsbtnNewVehicleWholesaleLongterm
            // 
            this.tsbtnNewVehicleWholesaleLongterm.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleRentalLease;
            this.tsbtnNewVehicleWholesaleLongterm.Name = "tsbtnNewVehicleWholesaleLongterm";
            this.tsbtnNewVehicleWholesaleLongterm.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleWholesaleLongterm.Text = "Rental / lease vehicle";
            this.tsbtnNewVehicleWholesaleLongterm.Click += new System.EventHandler(this.tsbtnNewVehicleWholesaleLongterm_Click);
            // 
            // tsbtnNewVehicleRetailUsedWF
            // 
            this.tsbtnNewVehicleRetailUsedWF.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleUsedWorkingFurther;
            this.tsbtnNewVehicleRetailUsedWF.Name = "tsbtnNewVehicleRetailUsedWF";
            this.tsbtnNewVehicleRetailUsedWF.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleRetailUsedWF.Text = "Used working further";
            this.tsbtnNewVehicleRetailUsedWF.Click += new System.EventHandler(this.tsbtnNewVehicleRetailUsedWF_Click);
            // 
            // tsbtnNewVehicleWholesaleserveOutLease
            // 
            this.tsbtnNewVehicleWholesaleserveOutLease.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNewVehicleWholesaleserveOutLease.Image")));
            this.tsbtnNewVehicleWholesaleserveOutLease.Name = "tsbtnNewVehicleWholesaleserveOutLease";
            this.tsbtnNewVehicleWholesaleserveOutLease.Size = new System.Drawing.Size(176, 22);
            this.tsbtnNewVehicleWholesaleserveOutLease.Text = "Serve out lease";
            this.tsbtnNewVehicleWholesaleserveOutLease.Click += new System.EventHandler(this.tsbtnNewVehicleWholesaleserveOutLease_Click);
            // 
            // tssNewVehicle
            // 
            this.tssNewVehicle.Name = "tssNewVehicle";
            this.tssNewVehicle.Size = new System.Drawing.Size(6, 25);
            // 
            // mtcmbtShowBuyersGuide
            // 
            this.mtcmbtShowBuyersGuide.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.BuyersGuide;
            this.mtcmbtShowBuyersGuide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mtcmbtShowBuyersGuide.Name = "mtcmbtShowBuyersGuide";
            this.mtcmbtShowBuyersGuide.Size = new System.Drawing.Size(85, 22);
            this.mtcmbtShowBuyersGuide.Text = "Buyers Guide";
            this.mtcmbtShowBuyersGuide.Click += new System.EventHandler(this.mtsbtnShowBuyersGuide_Click);
            // 
            // tssReports
            // 
            this.tssReports.Name = "tssReports";
            this.tssReports.Size = new System.Drawing.Size(6, 25);
            // 
            // mtShowCIN
            // 
            this.mtShowCIN.Image = ((System.Drawing.Image)(resources.GetObject("mtShowCIN.Image")));
            this.mtShowCIN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mtShowCIN.Name = "mtShowCIN";
            this.mtShowCIN.Size = new System.Drawing.Size(47, 22);
            this.mtShowCIN.Text = "CIN";
            this.mtShowCIN.Click += new System.EventHandler(this.mtShowCIN_Click);
            // 
            // mtShowVehicleSummarySheet_MR1B
            // 
            this.mtShowVehicleSummarySheet_MR1B.Image = ((System.Drawing.Image)(resources.GetObject("mtShowVehicleSummarySheet_MR1B.Image")));
            this.mtShowVehicleSummarySheet_MR1B.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mtShowVehicleSummarySheet_MR1B.Name = "mtShowVehicleSummarySheet_MR1B";
            this.mtShowVehicleSummarySheet_MR1B.Size = new System.Drawing.Size(110, 22);
            this.mtShowVehicleSummarySheet_MR1B.Text = "Summary Sheet";
            this.mtShowVehicleSummarySheet_MR1B.Click += new System.EventHandler(this.mtShowVehicleSummarySheet_MR1B_Click);
            // 
            // mtsbtnShowReports
            // 
            this.mtsbtnShowReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mtShowTelvaRexVehicle,
            this.mtShowFuelSaver,
            this.mtShowFuelAndSafetyLabel,
            this.mtsbShowPaymentSheet,
            this.mtShowMR1B_TextOnly,
            this.mtShowBuyAtGateAgreement,
            this.mtShowSuperArchive_CCC});
            this.mtsbtnShowReports.Image = ((System.Drawing.Image)(resources.GetObject("mtsbtnShowReports.Image")));
            this.mtsbtnShowReports.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mtsbtnShowReports.Name = "mtsbtnShowReports";
            this.mtsbtnShowReports.Size = new System.Drawing.Size(107, 22);
            this.mtsbtnShowReports.Text = CtlMessages.TAB_VEHICLES_POPUP_MENU_ITEM_SHOW;
            // 
            // mtShowTelvaRexVehicle
            // 
            this.mtShowTelvaRexVehicle.Name = "mtShowTelvaRexVehicle";
            this.mtShowTelvaRexVehicle.Size = new System.Drawing.Size(270, 22);
            this.mtShowTelvaRexVehicle.Text = "TelvaRex Vehicle Report";
            this.mtShowTelvaRexVehicle.Click += new System.EventHandler(this.mtShowTelvaRexVehicle_Click);
            // 
            // mtShowFuelSaver
            // 
            this.mtShowFuelSaver.Name = "mtShowFuelSaver";
            this.mtShowFuelSaver.Size = new System.Drawing.Size(270, 22);
            this.mtShowFuelSaver.Text = "Fuel Saver";
            this.mtShowFuelSaver.Click += new System.EventHandler(this.mtShowFuelSaver_Click);
            // 
            // mtsbShowPaymentSheet
            // 
            this.mtsbShowPaymentSheet.Name = "mtsbShowPaymentSheet";
            this.mtsbShowPaymentSheet.Size = new System.Drawing.Size(270, 22);
            this.mtsbShowPaymentSheet.Text = "Payment Sheet";
            this.mtsbShowPaymentSheet.Click += new System.EventHandler(this.mtsbShowPaymentSheet_Click);
            // 
            // mtShowMR1B_TextOnly
            // 
            this.mtShowMR1B_TextOnly.Name = "mtShowMR1B_TextOnly";
            this.mtShowMR1B_TextOnly.Size = new System.Drawing.Size(270, 22);
            this.mtShowMR1B_TextOnly.Text = "MR1B (Text Only)";
            this.mtShowMR1B_TextOnly.Click += new System.EventHandler(this.mtShowMR1B_TextOnly_Click);
            // 
            // mtShowBuyAtGateAgreement
            // 
            this.mtShowBuyAtGateAgreement.Name = "mtShowBuyAtGateAgreement";
            this.mtShowBuyAtGateAgreement.Size = new System.Drawing.Size(270, 22);
            this.mtShowBuyAtGateAgreement.Text = "Buy At Gate Agreement";
            this.mtShowBuyAtGateAgreement.Click += new System.EventHandler(this.mtShowBuyAtGateAgreement_Click);
            // 
            // mtShowSuperArchive_CCC
            // 
            this.mtShowSuperArchive_CCC.Name = "mtShowSuperArchive_CCC";
            this.mtShowSuperArchive_CCC.Size = new System.Drawing.Size(270, 22);
            this.mtShowSuperArchive_CCC.Text = "Super Archive";
            this.mtShowSuperArchive_CCC.Click += new System.EventHandler(this.mtShowSuperArchive_CCC_Click);
            // 
            // mtsbtnITC
            // 
            this.mtsbtnITC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mtPrintBOL,
            this.mtVehicleDetails,
            this.mtFinancialInfo,
            this.mtsbtnReProcessJDI,
            this.mtPricing,
            this.mtPromoteMerchandising,
            this.mtCreateAds,
            this.mtsbtnJDIHistory,
            this.mtPrintTelvaRexLetter,
            this.mtExportProvenCarToLoanSuite,
            this.mtExportMerchandisingToDMS,
            this.mtArchiveDocuments,
            this.mtArchiveHistory,
            this.mtCopyToMR1B});
            this.mtsbtnITC.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ITC;
            this.mtsbtnITC.Name = "mtsbtnITC";
            this.mtsbtnITC.Size = new System.Drawing.Size(103, 22);
            this.mtsbtnITC.Text = "Actions";
            // 
            // mtPrintBOL
            // 
            this.mtPrintBOL.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.PrintBOL;
            this.mtPrintBOL.Name = "mtPrintBOL";
            this.mtPrintBOL.Size = new System.Drawing.Size(188, 22);
            this.mtPrintBOL.Text = "Print Bill Of Sale";
            this.mtPrintBOL.Click += new System.EventHandler(this.mtPrintBOL_Click);
            // 
            // mtVehicleDetails
            // 
            this.mtVehicleDetails.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.VehicleDetails;
            this.mtVehicleDetails.Name = "mtVehicleDetails";
            this.mtVehicleDetails.Size = new System.Drawing.Size(188, 22);
            this.mtVehicleDetails.Text = "Vehicle Details";
            this.mtVehicleDetails.Click += new System.EventHandler(this.mtVehicleDetails_Click);
            // 
            // mtFinancialInfo
            // 
            this.mtFinancialInfo.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.FinancialInfo;
            this.mtFinancialInfo.Name = "mtFinancialInfo";
            this.mtFinancialInfo.Size = new System.Drawing.Size(188, 22);
            this.mtFinancialInfo.Text = "Financial Info";
            this.mtFinancialInfo.Click += new System.EventHandler(this.mtFinancialInfo_Click);
            // 
            // mtsbtnReProcessJDI
            // 
            this.mtsbtnReProcessJDI.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ReProcessJDI;
            this.mtsbtnReProcessJDI.Name = "mtsbtnReProcessJDI";
            this.mtsbtnReProcessJDI.Size = new System.Drawing.Size(188, 22);
            this.mtsbtnReProcessJDI.Text = "Re-process JDI";
            this.mtsbtnReProcessJDI.Click += new System.EventHandler(this.mtsbtnReProcessJDI_Click);
            // 
            // mtPricing
            // 
            this.mtPricing.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Pricing;
            this.mtPricing.Name = "mtPricing";
            this.mtPricing.Size = new System.Drawing.Size(188, 22);
            this.mtPricing.Text = "Pricing";
            this.mtPricing.Click += new System.EventHandler(this.mtPricing_Click);
            // 
            // mtPromoteMerchandising
            // 
            this.mtPromoteMerchandising.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.PromoteMerchandising;
            this.mtPromoteMerchandising.Name = "mtPromoteMerchandising";
            this.mtPromoteMerchandising.Size = new System.Drawing.Size(188, 22);
            this.mtPromoteMerchandising.Text = "Enhance Merchandising";
            this.mtPromoteMerchandising.Click += new System.EventHandler(this.mtPromoteMerchandising_Click);
            // 
            // mtCreateAds
            // 
            this.mtCreateAds.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.CreateAds;
            this.mtCreateAds.Name = "mtCreateAds";
            this.mtCreateAds.Size = new System.Drawing.Size(188, 22);
            this.mtCreateAds.Text = "Create Ads";
            this.mtCreateAds.Click += new System.EventHandler(this.mtCreateAds_Click);
            // 
            // mtsbtnJDIHistory
            // 
            this.mtsbtnJDIHistory.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.JDIHistory;
            this.mtsbtnJDIHistory.Name = "mtsbtnJDIHistory";
            this.mtsbtnJDIHistory.Size = new System.Drawing.Size(188, 22);
            this.mtsbtnJDIHistory.Text = "JDI History";
            this.mtsbtnJDIHistory.Click += new System.EventHandler(this.mtsbtnJDIHistory_Click);
            // 
            // mtPrintTelvaRexLetter
            // 
            this.mtPrintTelvaRexLetter.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.PrintTelvaRexLetter;
            this.mtPrintTelvaRexLetter.Name = "mtPrintTelvaRexLetter";
            this.mtPrintTelvaRexLetter.Size = new System.Drawing.Size(188, 22);
            this.mtPrintTelvaRexLetter.Text = "Print TelvaRex Letter";
            this.mtPrintTelvaRexLetter.Click += new System.EventHandler(this.mtPrintTelvaRexLetter_Click);
            // 
            // mtExportProvenCarToLoanSuite
            // 
            this.mtExportProvenCarToLoanSuite.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ExportProvenCar;
            this.mtExportProvenCarToLoanSuite.Name = "mtExportProvenCarToLoanSuite";
            this.mtExportProvenCarToLoanSuite.Size = new System.Drawing.Size(188, 22);
            this.mtExportProvenCarToLoanSuite.Text = "Export ProvenCar";
            this.mtExportProvenCarToLoanSuite.Click += new System.EventHandler(this.mtExportProvenCarToLoanSuite_Click);
            // 
            // mtExportMerchandisingToDMS
            // 
            this.mtExportMerchandisingToDMS.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ExportMerchandising;
            this.mtExportMerchandisingToDMS.Name = "mtExportMerchandisingToDMS";
            this.mtExportMerchandisingToDMS.Size = new System.Drawing.Size(188, 22);
            this.mtExportMerchandisingToDMS.Text = "Export Merchandising";
            this.mtExportMerchandisingToDMS.Click += new System.EventHandler(this.mtExportMerchandisingToDMS_Click);
            // 
            // mtArchiveDocuments
            // 
            this.mtArchiveDocuments.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Archive;
            this.mtArchiveDocuments.Name = "mtArchiveDocuments";
            this.mtArchiveDocuments.Size = new System.Drawing.Size(188, 22);
            this.mtArchiveDocuments.Text = "Archive Documents";
            this.mtArchiveDocuments.Click += new System.EventHandler(this.mtArchiveDocuments_Click);
            // 
            // mtArchiveHistory
            // 
            this.mtArchiveHistory.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Archive;
            this.mtArchiveHistory.Name = "mtArchiveHistory";
            this.mtArchiveHistory.Size = new System.Drawing.Size(188, 22);
            this.mtArchiveHistory.Text = "Archive History";
            this.mtArchiveHistory.Click += new System.EventHandler(this.mtArchiveHistory_Click);
            // 
            // mtCopyToMR1B
            // 
            this.mtCopyToMR1B.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.CopyToMR1B;
            this.mtCopyToMR1B.Name = "mtCopyToMR1B";
            this.mtCopyToMR1B.Size = new System.Drawing.Size(188, 22);
            this.mtCopyToMR1B.Text = "Copy To MR1B";
            this.mtCopyToMR1B.Click += new System.EventHandler(this.mtCopyToMR1B_Click);
            // 
            // pnlTopLine
            // 
            this.pnlTopLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopLine.ForeColor = System.Drawing.Color.Black;
            this.pnlTopLine.Location = new System.Drawing.Point(6, 33);
            this.pnlTopLine.Name = "pnlTopLine";
            this.pnlTopLine.Size = new System.Drawing.Size(788, 1);
            this.pnlTopLine.TabIndex = 1;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.White;
            this.pnlSearch.Controls.Add(this.cmbSearchField);
            this.pnlSearch.Controls.Add(this.cbtnClearFilters);
            this.pnlSearch.Controls.Add(this.cboDealership);
            this.pnlSearch.Controls.Add(this.ctlSaleState);
            this.pnlSearch.Controls.Add(this.cboComp);
            this.pnlSearch.Controls.Add(this.cbtnSearch);
            this.pnlSearch.Controls.Add(this.ctlSearchText);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(6, 3);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(788, 30);
            this.pnlSearch.TabIndex = 0;
            // 
            // cmbSearchField
            // 
            this.cmbSearchField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearchField.Caption = "";
            this.cmbSearchField.CaptionWidth = 36;
            this.cmbSearchField.DropDownWidth = 80;
            this.cmbSearchField.Key = "SearchField";
            this.cmbSearchField.Location = new System.Drawing.Point(162, 3);
            this.cmbSearchField.Name = "cmbSearchField";
            this.cmbSearchField.ShowCaption = false;
            this.cmbSearchField.Size = new System.Drawing.Size(80, 22);
            this.cmbSearchField.TabIndex = 1;
            // 
            // cbtnClearFilters
            // 
            this.cbtnClearFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbtnClearFilters.Caption = "Clear";
            this.cbtnClearFilters.Location = new System.Drawing.Point(480, 3);
            this.cbtnClearFilters.Name = "cbtnClearFilters";
            this.cbtnClearFilters.Size = new System.Drawing.Size(44, 22);
            this.cbtnClearFilters.TabIndex = 5;
            this.cbtnClearFilters.Click += new System.EventHandler(this.cbtnClearFilters_Click);
            // 
            // cboDealership
            // 
            this.cboDealership.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDealership.Caption = "";
            this.cboDealership.CaptionWidth = 36;
            this.cboDealership.DropDownWidth = 100;
            this.cboDealership.Key = "Dealership";
            this.cboDealership.Location = new System.Drawing.Point(248, 3);
            this.cboDealership.Name = "cboDealership";
            this.cboDealership.ShowCaption = false;
            this.cboDealership.Size = new System.Drawing.Size(100, 22);
            this.cboDealership.TabIndex = 2;
            // 
            // ctlSaleState
            // 
            this.ctlSaleState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlSaleState.Caption = "";
            this.ctlSaleState.CaptionWidth = 36;
            this.ctlSaleState.DropDownWidth = 80;
            this.ctlSaleState.Key = "SaleState";
            this.ctlSaleState.Location = new System.Drawing.Point(354, 3);
            this.ctlSaleState.Name = "ctlSaleState";
            this.ctlSaleState.ShowCaption = false;
            this.ctlSaleState.Size = new System.Drawing.Size(80, 22);
            this.ctlSaleState.TabIndex = 3;
            // 
            // cboComp
            // 
            this.cboComp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboComp.Caption = "View";
            this.cboComp.CaptionWidth = 36;
            this.cboComp.DropDownWidth = 204;
            this.cboComp.Location = new System.Drawing.Point(545, 3);
            this.cboComp.Name = "cboComp";
            this.cboComp.Size = new System.Drawing.Size(240, 22);
            this.cboComp.TabIndex = 6;
            this.cboComp.ValueChanged += new System.EventHandler(this.cboComp_ValueChanged);
            // 
            // cbtnSearch
            // 
            this.cbtnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbtnSearch.Caption = "Go";
            this.cbtnSearch.Location = new System.Drawing.Point(440, 3);
            this.cbtnSearch.Name = "cbtnSearch";
            this.cbtnSearch.Size = new System.Drawing.Size(34, 22);
            this.cbtnSearch.TabIndex = 4;
            this.cbtnSearch.Click += new System.EventHandler(this.cbtnSearch_Click);
            // 
            // ctlSearchText
            // 
            this.ctlSearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlSearchText.Caption = "";
            this.ctlSearchText.CaptionWidth = 0;
            this.ctlSearchText.Location = new System.Drawing.Point(3, 3);
            this.ctlSearchText.Name = "ctlSearchText";
            this.ctlSearchText.Size = new System.Drawing.Size(153, 24);
            this.ctlSearchText.TabIndex = 0;
            // 
            // pnlSpacer
            // 
            this.pnlSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSpacer.Location = new System.Drawing.Point(0, 32);
            this.pnlSpacer.Name = "pnlSpacer";
            this.pnlSpacer.Size = new System.Drawing.Size(800, 3);
            this.pnlSpacer.TabIndex = 1;
            // 
            // mtShowFuelAndSafetyLabel
            // 
            this.mtShowFuelAndSafetyLabel.Name = "mtShowFuelAndSafetyLabel";
            this.mtShowFuelAndSafetyLabel.Size = new System.Drawing.Size(270, 22);
            this.mtShowFuelAndSafetyLabel.Text = "Fuel And Safety Label";
            this.mtShowFuelAndSafetyLabel.Click += new System.EventHandler(this.mtShowFuelAndSafetyLabel_Click);
            // 
            // TabVehicles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlSpacer);
            this.Controls.Add(this.pnlTitle);
            this.Name = "TabVehicles";
            this.Size = new System.Drawing.Size(800, 400);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlView.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            this.pnlActions.PerformLayout();
            this.tsActsVehicles.ResumeLayout(false);
            this.tsActsVehicles.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Carries the filter values from BuildLoadingParams to BuildLoadingResults, which receives
        /// it back as args.Obj. The constructor fills all five fields at once.
        /// </summary>
        private class VehicleParams
        {
            public VehicleView VehicleView;
            public string SearchText;
            public VehicleSearchField SearchField;
            /// <summary>
            /// The dealership picked in cboDealership, taken as its SelectedGuid.
            /// </summary>
            public Guid DLNumberDealershipId;
            public VehicleSoldState SaleState;

            public VehicleParams(VehicleView inVehicleView, string inSearchText, VehicleSearchField inSearchField, Guid inDLNumberDealershipId, VehicleSoldState inSaleState)
            {
                VehicleView = inVehicleView;
                SearchText = inSearchText;
                SearchField = inSearchField;
                DLNumberDealershipId = inDLNumberDealershipId;
                SaleState = inSaleState;
            }
        }
    }
}
