/*
 * Lets the user pick a report and fill in its parameters before running it. Bind asks the
 * environment facade for report specs, skips those the user has no right to, and puts one header
 * control per spec on one of six category pages, dropping pages left empty. Clicking a header
 * marks it as the only selected one and starts loading. The loading overrides chain by type: the
 * selected spec is wrapped, then unwrapped, then turned into parameter views on the detail page,
 * with saved user values applied. Search gathers the views' values into the spec's arguments,
 * opens a report form and saves the entered values. Selection is held only in each header's
 * IsSelected flag, found by scanning the pages.
 */
#region Using Directives

using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Report;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.BusinessFacade;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Hosted view whose left tab control lists report headers by category and whose right tab
    /// control holds the selected report's parameter views.
    /// </summary>
    public class TabReports : AppViewBase
    {
        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        AppPanel panel1;
        AppLabel _label;
        AppPanel _panel;
        /// <summary>
        /// Left tab control holding the six category pages; Bind removes those with no headers.
        /// </summary>
        TabControl _tab;
        TabPage page_arcLevel;
        TabPage page_salesLevel;
        TabPage page_vehicleLevel;
        TabPage page_vehicleFinLevel;
        TabPage page_adMonitor;
        TabControl tabControl1;
        /// <summary>
        /// Sole page of the right tab control; it holds only the parameter views of the selected
        /// report, which are replaced on each render.
        /// </summary>
        TabPage _detailPage;
        Panel panel2;
        Panel panel4;
        AppButton _buttonSearch;
        TabPage page_customerLevel;


        public TabReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FindForm is dereferenced directly, so the view must already sit on a form when this runs
        /// or a NullReferenceException follows.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Pressing Enter on the host form runs the same handler as clicking Search.
            this.FindForm().AcceptButton = _buttonSearch;

            _label.Font = GetFont(FontStyle.Bold, 1.4f);
        }

        /// <summary>
        /// Rebuilds the category pages from the current report specs; it can be called again, since
        /// it starts from cleared pages.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            base.Bind(doBase);

            try
            {
                // The finally block shows the tab control again even if fetching specs or building
                // headers throws.
                _tab.Visible = false;

                // Headers and param views from an earlier Bind are removed first, so calling Bind
                // again does not add them twice. The pages an earlier Bind took out are put back,
                // in their designer order, so a report added since shows on its page.
                _detailPage.Controls.Clear();
                _tab.Controls.Clear();
                foreach (TabPage tp in new TabPage[] { page_arcLevel, page_salesLevel, page_vehicleLevel, page_vehicleFinLevel, page_customerLevel, page_adMonitor })
                {
                    tp.Controls.Clear();
                    _tab.Controls.Add(tp);
                }

                // Each spec the facade returns is considered once; the arguments passed here are
                // used as they stand.
                foreach (DOReportSpec doReportSpec in GetBFEnvironment(CurrentUserContext).SelectReportSpecs(Guid.Empty, false))
                {
                    // A spec without the user's security right gets no header, so it can never be
                    // selected or run from this view.
                    if (!HasSecurityRight(doReportSpec.ReportSpecId))
                        continue;

                    ReportHeaderItem ctrl = new ReportHeaderItem(CurrentUserContext, doReportSpec);
                    ctrl.Dock = DockStyle.Top;
                    // Dock Top plus BringToFront below stacks the headers from top to bottom in
                    // the order the facade returned them, since WinForms docks the front-most
                    // control last.
                    ctrl.Size = new System.Drawing.Size(286, 60);
                    // Every header reports clicks to the same handler, which moves the single
                    // selection to it.
                    ctrl.ReportSelected += new ReportSelectedEventHandler(ReportHeaderItem_ReportSelected);

                    // A spec whose SpecType matches none of the six branches gets a header that is
                    // added to no page, so it never appears.
                    if (doReportSpec.SpecType.Equals(ReportSpecType.ArcDef))
                    {       
                        page_arcLevel.Controls.Add(ctrl);
                    }
                    else if (doReportSpec.SpecType.Equals(ReportSpecType.SalesDef))
                    {
                        page_salesLevel.Controls.Add(ctrl);
                    }
                    else if (doReportSpec.SpecType.Equals(ReportSpecType.VehicleDef))
                    {
                        page_vehicleLevel.Controls.Add(ctrl);
                    }
                    else if (doReportSpec.SpecType.Equals(ReportSpecType.VehicleFinDef))
                    {
                        page_vehicleFinLevel.Controls.Add(ctrl);
                    }
                    else if (doReportSpec.SpecType.Equals(ReportSpecType.AmpdDef))
                    {
                        page_adMonitor.Controls.Add(ctrl);
                    }
                    else if (doReportSpec.SpecType.Equals(ReportSpecType.CustomerDef))
                    {
                        page_customerLevel.Controls.Add(ctrl);
                    }

                    ctrl.BringToFront();
                }

                // Walks backwards because removing a page shifts the indexes of later ones.
                // Example: if only the Sales and Customer pages got headers, the loop leaves
                // exactly those two, in designer order.
                for (int i = _tab.Controls.Count - 1; i >= 0; i--)
                {
                    TabPage page = _tab.Controls[i] as TabPage;

                    if (page != null && page.Controls.Count == 0)
                    {
                        _tab.Controls.Remove(page);
                    }
                }

                // Under Mono, removing the selected first page leaves the page after it selected
                // but not shown (an empty tab), so the first page left is selected anew.
                if (_tab.TabCount > 0)
                {
                    // Setting -1 first makes the assignment of 0 a real change even when index 0
                    // was already selected.
                    _tab.SelectedIndex = -1;
                    _tab.SelectedIndex = 0;
                }
            }
            finally
            {
                _tab.Visible = true;
            }            
        }

        /// <summary>
        /// The sender must be the clicked ReportHeaderItem: it is passed on and marked selected,
        /// and a null there would throw.
        /// </summary>
        void ReportHeaderItem_ReportSelected(object sender, DataObjectEventArgs e)
        {            
            if (e.DataObject is DOReportSpec)
            {
                UnselectSelectedReportHeader(sender as ReportHeaderItem);

                // Loading is started only after the new selection is set, because the loading
                // overrides look the selection up again.
                StartLoading();
            }
        }

        /// <summary>
        /// Returns null when no header is selected or the selected one has no spec.
        /// </summary>
        protected override object BuildLoadingParams()
        {
            ReportHeaderItem header = SelectedReportItem();

            if (header != null && header.ReportSpec != null)
            {
                return new LoadingParams(header.ReportSpec);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Expects the LoadingParams built above; anything else, or a null spec, yields null, which
        /// RenderLoadingResults ignores.
        /// </summary>
        protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            LoadingParams p = args.Obj as LoadingParams;            

            if (p != null && p.ReportSpec != null)
            {
                return p.ReportSpec;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds one parameter view per parameter set, keeping the param-set order in the array.
        /// </summary>
        protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
            DOReportSpec rptSpec = args.Obj as DOReportSpec;

            if (rptSpec == null)
                return;

            // Array slots for unknown parameter set types stay null; BindParamViews skips them.
            ReportParamViewBase[] views = new ReportParamViewBase[rptSpec.ReportParamSets.Count];
            for (int i = 0; i < rptSpec.ReportParamSets.Count; i++)
            {
                // The cast throws if an entry of ReportParamSets is not a DOReportParamSet.
                DOReportParamSet paramSet = (DOReportParamSet)rptSpec.ReportParamSets[i];                                

                views[i] = CreateReportParamView(paramSet);
            }

            BindParamViews(views);
        }

        /// <summary>
        /// Runs the selected report: collects arguments, opens the report form through the host,
        /// then stores the entered values.
        /// </summary>
        void _buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                ReportHeaderItem item = SelectedReportItem();

                if (item != null && item.ReportSpec != null)
                {
                    // When the host is not an AppFormBase, nothing is collected, launched or
                    // saved.
                    AppFormBase form = this.FindForm() as AppFormBase;
                    if (form != null)
                    {
                        // Cleared first so a second search on the same spec does not append to the
                        // previous arguments.
                        item.ReportSpec.ReportArguments.Clear();
                        foreach (Control ctrl in _detailPage.Controls)
                        {
                            ReportParamViewBase paramView = ctrl as ReportParamViewBase;

                            if (paramView != null)
                            {
                                // BringToFront left the views in reverse creation order in
                                // Controls, and inserting at 0 reverses it again. Example: param
                                // sets A, B, C give Controls C, B, A, and the inserts yield
                                // arguments A, B, C.
                                item.ReportSpec.ReportArguments.Insert(0, paramView.GetValues());
                            }
                        }

                        ReportForm rptForm = new ReportForm(CurrentUserContext, item.ReportSpec);
                        
                        form.LaunchForm(rptForm, item.ReportSpec);

                        // The key is the view name plus the spec id, the same key BindParamViews
                        // reads, so these values are restored the next time this report is
                        // selected.
                        SaveUserVariableFields(_detailPage, this.Name + item.ReportSpec.ReportSpecId);
                    }
                }
            }
            finally
            {
                // Restores the cursor even when launching the report throws.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps at most one header selected: the current one, found by scanning the pages, is
        /// cleared before the new one is set. Re-clicking the selected header clears and sets the
        /// same flag.
        /// </summary>
        private void UnselectSelectedReportHeader(ReportHeaderItem header)
        {
            ReportHeaderItem item = SelectedReportItem();

            if (item != null)
            {
                item.IsSelected = false;
            }

            header.IsSelected = true;
        }

        /// <summary>
        /// Checks the pages in a fixed order and returns the first selected header, or null when
        /// none is.
        /// </summary>
        private ReportHeaderItem SelectedReportItem()
        {
            ReportHeaderItem item = null;

            if (item == null)
            {
                item = SelectedReportItem(page_arcLevel);
            }

            if (item == null)
            {
                item = SelectedReportItem(page_salesLevel);
            }

            if (item == null)
            {
                item = SelectedReportItem(page_vehicleLevel);
            }

            if (item == null)
            {
                item = SelectedReportItem(page_vehicleFinLevel);
            }
            
            if (item == null)
            {
                item = SelectedReportItem(page_customerLevel);
            }

            if (item == null)
            {
                item = SelectedReportItem(page_adMonitor);
            }

            return item;
        }

        /// <summary>
        /// Looks only at the page's direct child controls; other control types are skipped.
        /// </summary>
        private ReportHeaderItem SelectedReportItem(TabPage page)
        {
            foreach (Control ctrl in page.Controls)
            {
                ReportHeaderItem header = ctrl as ReportHeaderItem;

                if (header != null)
                {
                    if (header.IsSelected)
                    {
                        return header;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces the detail page's contents with the given views; nothing changes if no report
        /// is selected by the time the views arrive.
        /// </summary>
        private void BindParamViews(ReportParamViewBase[] ctrls)
        {
            ReportHeaderItem item = SelectedReportItem();

            if (item != null && item.ReportSpec != null)
            {
                // Saved values are read once and handed to every view, each taking what applies to
                // it.
                DODictionary userVariableBindings = SelectUserVariableFields(this.Name + item.ReportSpec.ReportSpecId);

                // Hidden while controls are swapped and shown again at the end of this branch.
                _detailPage.Visible = false;
                _detailPage.Controls.Clear();
                foreach (ReportParamViewBase ctrl in ctrls)
                {
                    if (ctrl != null)
                    {
                        ctrl.Dock = DockStyle.Top;
                        _detailPage.Controls.Add(ctrl);
                        // As with headers, BringToFront plus Dock Top stacks views top to bottom
                        // in param-set order.
                        ctrl.BringToFront();

                        // Applied after the view joins the page, so restored values overwrite
                        // those set from the param set at creation.
                        ctrl.ApplyUserVariableField(userVariableBindings);
                    }
                }
                _detailPage.Visible = true;
            }
        }

        /// <summary>
        /// Maps a parameter set type to its view class. Every test runs, with no else, so a later
        /// match would overwrite an earlier one; a type matched by none returns null.
        /// </summary>
        private ReportParamViewBase CreateReportParamView(DOReportParamSet doReportParamSet)
        {
            ReportParamViewBase ctrl = null;

            if (doReportParamSet.ParamSetType == ReportParamSetType.StartDate)
            {
                ctrl = new ReportParamStartDate(CurrentUserContext, doReportParamSet);
            }

            if (doReportParamSet.ParamSetType == ReportParamSetType.AsAtDate)
            {
                ctrl = new ReportParamAsAtDate(CurrentUserContext, doReportParamSet);
            }

            if (doReportParamSet.ParamSetType == ReportParamSetType.SingleDate)
                ctrl = new ReportParamSingleDate(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.Dealership)
                ctrl = new ReportParamDealership(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.Dealership2)
                ctrl = new ReportParamDealership2(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.SalesPerson)
                ctrl = new ReportParamSalesPerson(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.BusinessManager)
                ctrl = new ReportParamBusinessManager(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.AppraisedBy)
                ctrl = new ReportParamAppraisedBy(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleStatus)
                ctrl = new ReportParamVehicleStatus(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleKeyInfo)
                ctrl = new ReportParamVehicleKeyInfo(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleSelect)
                ctrl = new ReportParamVehicleSelect(CurrentUserContext, doReportParamSet);
            
            

            if (doReportParamSet.ParamSetType == ReportParamSetType.Sale)
                ctrl = new ReportParamSale(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.SaleGroupBy)
                ctrl = new ReportParamSaleGroupBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.SaleOrderBy)
                ctrl = new ReportParamSaleOrderBy(CurrentUserContext, doReportParamSet);
            

            if (doReportParamSet.ParamSetType == ReportParamSetType.SaleSelect)
                ctrl = new ReportParamSaleSelect(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.ExpiryDays)
                ctrl = new ReportParamExpiryDays(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.TaxStatus)
                ctrl = new ReportParamTaxStatus(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.BasicCheckBox)
                ctrl = new ReportParamBasicCheckBox(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.BasicTextBox)
                ctrl = new ReportParamBasicTextBox(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleGroupBy)
                ctrl = new ReportParamVehicleGroupBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleOrderBy)
                ctrl = new ReportParamVehicleOrderBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleExpensePriceMode)
                ctrl = new ReportParamVehicleExpensePriceMode(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleExpenseGroupBy)
                ctrl = new ReportParamVehicleExpenseGroupBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleExpenseTypeCategory)
                ctrl = new ReportParamVehicleExpenseTypeCategory(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleExpenseCategory)
                ctrl = new ReportParamVehicleExpenseCategory(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleExpensePaymentStatus)
                ctrl = new ReportParamVehicleExpensePaymentStatus(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehiclePurchaseType)
                ctrl = new ReportParamVehiclePurchaseType(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleSoldState)
                ctrl = new ReportParamVehicleSoldState(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.SearchQuery)
                ctrl = new ReportParamSearchQuery(CurrentUserContext, doReportParamSet);

            

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleManufacturer)
                ctrl = new ReportParamVehicleManufacturer(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleManufacturerModel)
                ctrl = new ReportParamVehicleManufacturerModel(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleBodyStyle)
                ctrl = new ReportParamVehicleBodyStyle(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleYearRange)
                ctrl = new ReportParamVehicleYearRange(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.VehiclePriceRange)
                ctrl = new ReportParamVehiclePriceRange(CurrentUserContext, doReportParamSet);

            
            if (doReportParamSet.ParamSetType == ReportParamSetType.InProgressSale)
                ctrl = new ReportParamInProgressSale(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.SaleType)
                ctrl = new ReportParamSaleType(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.TransactionMethod)
                ctrl = new ReportParamTransactionMethod(CurrentUserContext, doReportParamSet);
            if (doReportParamSet.ParamSetType == ReportParamSetType.CustomerKeyInfo)
                ctrl = new ReportParamCustomerKeyInfo(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.MiscGroupBy)
                ctrl = new ReportParamMiscGroupBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleAdvertTranGroupBy)
                ctrl = new ReportParamVehicleAdvertTranGroupBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.VehicleAdvertTranOrderBy)
                ctrl = new ReportParamVehicleAdvertTranOrderBy(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.TaskStatus)
                ctrl = new ReportParamTaskStatus(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.TaskCategory)
                ctrl = new ReportParamTaskCategory(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.Financier)
                ctrl = new ReportParamFinancier(CurrentUserContext, doReportParamSet);

            if (doReportParamSet.ParamSetType == ReportParamSetType.LookupExternalMulti)
                ctrl = new ReportParamLookupExternalMulti(CurrentUserContext, doReportParamSet);


            if (doReportParamSet.ParamSetType == ReportParamSetType.AmpdTaskGroupBy)
                ctrl = new ReportParamAmpdTaskGroupBy(CurrentUserContext, doReportParamSet);
            
            // Only a created view is filled from the param set; a null is returned as it is.
            if (ctrl != null)
            {
                ctrl.SetValues(doReportParamSet);
            }

            return ctrl;
        }

        
        /// <summary>
        /// Releases the designer container's components before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this._label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._panel = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this._detailPage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._buttonSearch = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._tab = new System.Windows.Forms.TabControl();
            this.page_arcLevel = new System.Windows.Forms.TabPage();
            this.page_salesLevel = new System.Windows.Forms.TabPage();
            this.page_vehicleLevel = new System.Windows.Forms.TabPage();
            this.page_vehicleFinLevel = new System.Windows.Forms.TabPage();
            this.page_customerLevel = new System.Windows.Forms.TabPage();
            this.page_adMonitor = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            this._panel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel4.SuspendLayout();
            this._tab.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DimGray;
            this.panel1.BorderColor = System.Drawing.Color.DimGray;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this._label);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(779, 32);
            this.panel1.TabIndex = 3;
            // 
            // _label
            // 
            this._label.AutoSize = true;
            this._label.BackColor = System.Drawing.Color.Transparent;
            this._label.Caption = "Reports";
            this._label.ForeColor = System.Drawing.Color.White;
            this._label.Location = new System.Drawing.Point(4, 6);
            this._label.Name = "_label";
            this._label.Size = new System.Drawing.Size(136, 24);
            this._label.TabIndex = 0;
            this._label.TabStop = false;
            // 
            // _panel
            // 
            this._panel.BackColor = System.Drawing.Color.White;
            this._panel.BorderColor = System.Drawing.Color.DimGray;
            this._panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._panel.Controls.Add(this.tabControl1);
            this._panel.Controls.Add(this.panel4);
            this._panel.Controls.Add(this.panel2);
            this._panel.Controls.Add(this._tab);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 32);
            this._panel.Name = "_panel";
            this._panel.Padding = new System.Windows.Forms.Padding(6);
            this._panel.Size = new System.Drawing.Size(779, 357);
            this._panel.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this._detailPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(336, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(437, 314);
            this.tabControl1.TabIndex = 3;
            // 
            // _detailPage
            // 
            this._detailPage.AutoScroll = true;
            this._detailPage.Location = new System.Drawing.Point(4, 22);
            this._detailPage.Name = "_detailPage";
            this._detailPage.Padding = new System.Windows.Forms.Padding(3);
            this._detailPage.Size = new System.Drawing.Size(429, 288);
            this._detailPage.TabIndex = 0;
            this._detailPage.Text = "Misc";
            this._detailPage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(330, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(6, 345);
            this.panel2.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this._buttonSearch);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(336, 320);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(437, 31);
            this.panel4.TabIndex = 5;
            // 
            // _buttonSearch
            // 
            this._buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonSearch.Caption = "Search";
            this._buttonSearch.Location = new System.Drawing.Point(345, 3);
            this._buttonSearch.Name = "_buttonSearch";
            this._buttonSearch.Size = new System.Drawing.Size(80, 24);
            this._buttonSearch.TabIndex = 5;
            this._buttonSearch.Click += new System.EventHandler(this._buttonSearch_Click);
            // 
            // _tab
            // 
            this._tab.Controls.Add(this.page_arcLevel);
            this._tab.Controls.Add(this.page_salesLevel);
            this._tab.Controls.Add(this.page_vehicleLevel);
            this._tab.Controls.Add(this.page_vehicleFinLevel);
            this._tab.Controls.Add(this.page_customerLevel);
            this._tab.Controls.Add(this.page_adMonitor);
            this._tab.Dock = System.Windows.Forms.DockStyle.Left;
            this._tab.Location = new System.Drawing.Point(6, 6);
            this._tab.Multiline = true;
            this._tab.Name = "_tab";
            this._tab.SelectedIndex = 0;
            this._tab.Size = new System.Drawing.Size(324, 345);
            this._tab.TabIndex = 2;
            // 
            // page_arcLevel
            // 
            this.page_arcLevel.AutoScroll = true;
            this.page_arcLevel.Location = new System.Drawing.Point(4, 22);
            this.page_arcLevel.Name = "page_arcLevel";
            this.page_arcLevel.Padding = new System.Windows.Forms.Padding(3);
            this.page_arcLevel.Size = new System.Drawing.Size(316, 319);
            this.page_arcLevel.TabIndex = 0;
            this.page_arcLevel.Text = "ARC Level";
            this.page_arcLevel.UseVisualStyleBackColor = true;
            // 
            // page_salesLevel
            // 
            this.page_salesLevel.AutoScroll = true;
            this.page_salesLevel.Location = new System.Drawing.Point(4, 22);
            this.page_salesLevel.Name = "page_salesLevel";
            this.page_salesLevel.Padding = new System.Windows.Forms.Padding(3);
            this.page_salesLevel.Size = new System.Drawing.Size(316, 319);
            this.page_salesLevel.TabIndex = 1;
            this.page_salesLevel.Text = "Sales";
            this.page_salesLevel.UseVisualStyleBackColor = true;
            // 
            // page_vehicleLevel
            // 
            this.page_vehicleLevel.AutoScroll = true;
            this.page_vehicleLevel.Location = new System.Drawing.Point(4, 22);
            this.page_vehicleLevel.Name = "page_vehicleLevel";
            this.page_vehicleLevel.Padding = new System.Windows.Forms.Padding(3);
            this.page_vehicleLevel.Size = new System.Drawing.Size(316, 319);
            this.page_vehicleLevel.TabIndex = 2;
            this.page_vehicleLevel.Text = "Inventory";
            this.page_vehicleLevel.UseVisualStyleBackColor = true;
            // 
            // page_vehicleFinLevel
            // 
            this.page_vehicleFinLevel.AutoScroll = true;
            this.page_vehicleFinLevel.Location = new System.Drawing.Point(4, 22);
            this.page_vehicleFinLevel.Name = "page_vehicleFinLevel";
            this.page_vehicleFinLevel.Padding = new System.Windows.Forms.Padding(3);
            this.page_vehicleFinLevel.Size = new System.Drawing.Size(316, 319);
            this.page_vehicleFinLevel.TabIndex = 3;
            this.page_vehicleFinLevel.Text = "Purchases";
            this.page_vehicleFinLevel.UseVisualStyleBackColor = true;
            // 
            // page_customerLevel
            // 
            this.page_customerLevel.AutoScroll = true;
            this.page_customerLevel.Location = new System.Drawing.Point(4, 22);
            this.page_customerLevel.Name = "page_customerLevel";
            this.page_customerLevel.Padding = new System.Windows.Forms.Padding(3);
            this.page_customerLevel.Size = new System.Drawing.Size(316, 319);
            this.page_customerLevel.TabIndex = 5;
            this.page_customerLevel.Text = "Customer";
            this.page_customerLevel.UseVisualStyleBackColor = true;
            // 
            // page_adMonitor
            // 
            this.page_adMonitor.AutoScroll = true;
            this.page_adMonitor.Location = new System.Drawing.Point(4, 22);
            this.page_adMonitor.Name = "page_adMonitor";
            this.page_adMonitor.Padding = new System.Windows.Forms.Padding(3);
            this.page_adMonitor.Size = new System.Drawing.Size(316, 319);
            this.page_adMonitor.TabIndex = 4;
            this.page_adMonitor.Text = "AMPD";
            this.page_adMonitor.UseVisualStyleBackColor = true;
            // 
            // TabReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._panel);
            this.Controls.Add(this.panel1);
            this.Name = "TabReports";
            this.Size = new System.Drawing.Size(779, 389);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this._panel.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this._tab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Carries the selected spec from BuildLoadingParams to BuildLoadingResults; a null spec
        /// there counts as no result.
        /// </summary>
        private class LoadingParams
        {
            public DOReportSpec ReportSpec { get; set; }

            public LoadingParams(DOReportSpec reportSpec)
            {
                ReportSpec = reportSpec;
            }
        }
    }
}
