/*
 * Lists the export specifications the current user has rights to as clickable header items, with
 * one extra "create new" item underneath, and shows an editor for whichever item is selected.
 * Picking an item marks it selected and starts the base class loading cycle. BuildLoadingParams
 * wraps the selected spec, BuildLoadingResults fills inventory vehicles, and RenderLoadingResults
 * puts a fresh ExportParamStandard into pnlContent. Save and Create find the current selection by
 * scanning tbExportTypes and the editor by scanning pnlContent, so those two panels are the shared
 * state. Initialize needs the control to be on a form already, and Bind resets both panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Export;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class TabExport : AppViewBase
    {
        public TabExport()
        {
            InitializeComponent();
        }

        #region Initialize and Bind Methods

        /// <summary>
        /// FindForm must return a form here or the next line throws. The control therefore has to
        /// be placed on its form before Initialize is called.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Pressing Enter anywhere on the hosting form clicks Create, not Save.
            this.FindForm().AcceptButton = this.btnCreateExport;
            this.lblCaption.Font = GetFont(FontStyle.Bold, 1.4f);
        }

        /// <summary>
        /// Rebuilds the list from scratch on every call and also removes the editor. Until the user
        /// picks an item again, Save and Create find no selection and do nothing. tabMain stays
        /// hidden during the rebuild and is shown again in the finally block, even if fetching the
        /// specs throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            base.Bind(doBase);
            try
            {
                this.tabMain.Visible = false;
                DisposeControls(this.pnlContent.Controls);
                this.pnlContent.Controls.Clear();
                DisposeControls(this.tbExportTypes.Controls);
                this.tbExportTypes.Controls.Clear();
                DisposeControls(this.pnlExportHeaderItemHolder.Controls);
                this.pnlExportHeaderItemHolder.Controls.Clear();

                // The same filtered list feeds both the header items and the enabled state of the
                // create-new holder below.
                DOBaseCollection collection = GetExportSpecsByToken();
                foreach (DOExportSpec exportSpec in collection)
                {
                    ExportHeaderItem item = new ExportHeaderItem(this.CurrentUserContext, exportSpec);
                    // Top-docked controls lay out in reverse z-order, so bringing each new item to
                    // the front keeps the list in collection order from top to bottom. For
                    // example, if A is added and then B, A docks first at the top and B sits below
                    // it.
                    item.Dock = DockStyle.Top;
                    // 286 is the tab page width of 292 minus its padding of 3 on each side.
                    item.Size = new Size(286, 60);
                    item.ExportSelected += new Export.ReportSelectedEventHandler(ExportHeaderItem_ExportSelected);

                    this.tbExportTypes.Controls.Add(item);
                    item.BringToFront();
                }
                // A placeholder spec that exists only to give the create-new item its captions.
                // Its selection goes to a different handler and never loads an editor.
                DOExportSpec tmpExportSpec = new DOExportSpec();
                tmpExportSpec.Name = ApplicationIni.CreateNewExportCaption();
                tmpExportSpec.ShortDesc = ApplicationIni.CreateNewExportDescription();
                ExportHeaderItem newExportItem = new ExportHeaderItem(this.CurrentUserContext, tmpExportSpec);
                newExportItem.Dock = DockStyle.Fill;
                newExportItem.ExportSelected += new Export.ReportSelectedEventHandler(NewExportHeaderItem_Selected);
                this.pnlExportHeaderItemHolder.Controls.Add(newExportItem);
                // With no permitted specs there is nothing for the create-new handler to queue, so
                // the holder is disabled.
                if (collection.Count == 0) { this.pnlExportHeaderItemHolder.Enabled = false; }
                else { this.pnlExportHeaderItemHolder.Enabled = true; }
            }
            finally
            {
                this.tabMain.Visible = true;
            }
        }

        #endregion

        #region LoadingControls Methods

        /// <summary>
        /// SelectHeaderItem must run before StartLoading because BuildLoadingParams reads the
        /// selection back from tbExportTypes.
        /// </summary>
        private void ExportHeaderItem_ExportSelected(object sender, DataObjectEventArgs args)
        {
            if (args.DataObject is DOExportSpec)
            {
                SelectHeaderItem(sender as ExportHeaderItem);
                StartLoading();
            }
        }

        /// <summary>
        /// Fetches the permitted specs again rather than reusing the displayed items, then queues
        /// one server task over the whole collection. The 1200 is passed through unchanged.
        /// </summary>
        private void NewExportHeaderItem_Selected(object sender, DataObjectEventArgs args)
        {
            DOBaseCollection collection = GetExportSpecsByToken();

            BFWorkflow workflow = GetBFWorkflow(CurrentUserContext);
            workflow.CreateServerTaskByExportSpecs(collection, 1200);

            ShowMessage(ApplicationIni.ExportCreatingTitle(), ApplicationIni.ExportCreatingMsg(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns null when no item is selected or the selected item has no spec.
        /// </summary>
        protected override object BuildLoadingParams()
        {
            ExportHeaderItem headerItem = GetSelectedHeaderItem();
            if (headerItem != null && headerItem.ExportSpec != null)
            { return new LoadExportParams(headerItem.ExportSpec); }
            return null;
        }

        /// <summary>
        /// args.Obj is the LoadExportParams built above. Only inventory-provider specs get their
        /// ExportVehicles replaced and the posted-vehicle attributes filled for that spec id. Every
        /// other provider returns the spec as it was loaded.
        /// </summary>
        protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            LoadExportParams par = args.Obj as LoadExportParams;
            if (par != null && par.ExportSpec != null)
            {
                if (par.ExportSpec.SpecProvider.Member == (int)ExportSpecProvider.Inventory)
                {
                    BFInterface bfInterface = GetBFInterface(this.CurrentUserContext);
                    par.ExportSpec.ExportVehicles.Set(bfInterface.SelectExportVehicles(par.ExportSpec));
                    GetBFVehicle(this.CurrentUserContext).PopulateVehicleAtributes(par.ExportSpec.ExportVehicles, VehicleAttributeType.PostedVehicle, par.ExportSpec.ExportSpecId);
                }

                return par.ExportSpec;
            }
            return null;
        }

        /// <summary>
        /// args.Obj is the DOExportSpec returned by BuildLoadingResults. Each load builds a new
        /// editor, and AddExportParam disposes the previous one.
        /// </summary>
        protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
            DOExportSpec exportSpec = args.Obj as DOExportSpec;
            if (exportSpec != null)
            {
                Export.ExportParamStandard exportParams = new Export.ExportParamStandard(this.CurrentUserContext, exportSpec);
                exportParams.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(exportParams_CreateFormCommandInvoked);
                exportParams.Bind(exportSpec);
                AddExportParam(exportParams);
            }
        }

        /// <summary>
        /// Relays the editor's and the Autobase monitor's form requests to the base class and
        /// returns whatever form it supplies.
        /// </summary>
        private AppFormBase exportParams_CreateFormCommandInvoked(object sender, CommandEventArgs args)
        {
            return OnCreateFormCommandInvoked(sender, args);
        }

        #endregion

        #region Control Events

        /// <summary>
        /// The finally block restores the cursor on every path, including the early return when no
        /// editor is shown.
        /// </summary>
        private void CreateExport(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportHeaderItem headItem = GetSelectedHeaderItem();
                if (headItem != null && headItem.ExportSpec != null)
                {
                    Export.ExportParamStandard exportParams = GetExportParams();
                    if (exportParams == null) { return; }
                    // Copies the editor's inputs into CurrentExportSpec; every check below reads
                    // that object.
                    exportParams.Fill(exportParams.CurrentExportSpec);

                    AppFormBase fBase = this.FindForm() as AppFormBase;
                    if (fBase != null)
                    {
                        AppFormBase nForm = null;

                        // Create a new Export Monitoring Form. The monitoring form is responsible for running
                        // and processing the export.
                        if (exportParams.CurrentExportSpec.FormatType.Member == (int)EnumExportFormat.PribeLiaCsv)
                        {
                            // When a monitor for this spec is already open, it is passed straight
                            // to LaunchForm. The block that builds a new monitor and attaches its
                            // handlers is skipped.
                            nForm = fBase.FindForm(typeof(Export.ExportMonitorPribeLiaForm), exportParams.CurrentExportSpec);
                        }
                        else
                        {
                            nForm = fBase.FindForm(typeof(Export.ExportMonitorForm), exportParams.CurrentExportSpec);
                        }

                        if (nForm == null)
                        {
                            // The new monitor receives this copy, so the data filter change below
                            // never touches CurrentExportSpec or the saved spec.
                            DOExportSpec spec = (DOExportSpec)exportParams.CurrentExportSpec.Copy();

                            // OriginalExportSpec holds the values from the last load or save. A
                            // changed flag, or a larger sold count, swaps in the filter lookup.
                            // For example, an original ExportVehSold of 5 and a current value of 7
                            // swaps the filter, while a current value of 3 keeps it.
                            if (spec.ExportFlagsAltStockNo != exportParams.OriginalExportSpec.ExportFlagsAltStockNo ||
                                spec.ExportFlagsIgnoreOverlays != exportParams.OriginalExportSpec.ExportFlagsIgnoreOverlays ||
                                spec.ExportFlagsIncludeInProgressSales != exportParams.OriginalExportSpec.ExportFlagsIncludeInProgressSales ||
                                spec.ExportVehSold > exportParams.OriginalExportSpec.ExportVehSold)
                            {
                                DOLookupInternal tmpLookup = GetBFEnvironment(CurrentUserContext).SelectLookupInternal(LookupInternalCollection.ExportDataFilter, 20);
                                spec.DataFilterId = tmpLookup.LookupInternalId;
                            }

                            // The PribeLia CSV format is checked first, so it wins over any
                            // provider. Only Autobase, RdrCustomers and DmsExport can reach the
                            // Autobase monitor; every other case falls back to the standard
                            // monitor.
                            if (exportParams.CurrentExportSpec.FormatType.Member == (int)EnumExportFormat.PribeLiaCsv)
                            {
                                nForm = new Export.ExportMonitorPribeLiaForm(CurrentUserContext, spec);
                            }
                            else if(exportParams.CurrentExportSpec.SpecProvider.Member == (int)ExportSpecProvider.Autobase ||
                                exportParams.CurrentExportSpec.SpecProvider.Member == (int)ExportSpecProvider.RdrCustomers ||
                                exportParams.CurrentExportSpec.SpecProvider.Member == (int)ExportSpecProvider.DmsExport)
                            {
                                BFCompany bfCompany = GetBFCompany(this.CurrentUserContext);
                                BFEnvironment bfEnv = GetBFEnvironment(this.CurrentUserContext);

                                DOBaseCollection dealerships = bfCompany.SelectDealerships(Guid.Empty, false);
                                DOConfigContainer configContainer = bfEnv.SelectConfigContainer(false);

                                // These providers get the Autobase monitor when some dealership
                                // has the PribeLia API integration on and both PribeLia keys are
                                // set. DmsExport always gets it.
                                if ((dealerships.GetFirstItem<DOCompany>(c => c.ContactExtDealership.TMEnableApiIntegration) != null && !string.IsNullOrWhiteSpace(configContainer.AccessKeyPribeLiaClientId) && !string.IsNullOrWhiteSpace(configContainer.AccessKeyPribeLiaClientSecret)) || exportParams.CurrentExportSpec.SpecProvider.Member == (int)ExportSpecProvider.DmsExport)
                                {
                                    // Only this monitor type also gets create-form requests wired
                                    // back through this control.
                                    nForm = new Export.ExportMonitorAutobaseForm(CurrentUserContext, spec);
                                    ((Export.ExportMonitorAutobaseForm)nForm).CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(exportParams_CreateFormCommandInvoked);
                                }
                                else
                                {
                                    nForm = new Export.ExportMonitorForm(CurrentUserContext, spec);
                                }
                            }
                            else
                            {
                                nForm = new Export.ExportMonitorForm(CurrentUserContext, spec);
                            }
                            // Every newly built monitor reports its commands back here; a reused
                            // monitor is not wired a second time.
                            nForm.CommandInvoked += new CommandInvokedEventHandler(mForm_CommandInvoked);
                        }
                        // LaunchForm receives CurrentExportSpec itself, while a new monitor holds
                        // the copy.
                        fBase.LaunchForm(nForm, exportParams.CurrentExportSpec);
                    }
                }
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// Saves the filled spec, then refreshes the selected item's captions so the list shows the
        /// new name and description.
        /// </summary>
        private void SaveExport(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ExportHeaderItem headItem = GetSelectedHeaderItem();
                if (headItem != null && headItem.ExportSpec != null)
                {
                    Export.ExportParamStandard exportParams = GetExportParams();
                    if (exportParams == null) { return; }
                    exportParams.Fill(exportParams.CurrentExportSpec);

                    BFInterface bfInterface = GetBFInterface(this.CurrentUserContext);
                    bfInterface.SaveExportSpec(null, exportParams.CurrentExportSpec);
                    headItem.SetCaptions(exportParams.CurrentExportSpec.Name, exportParams.CurrentExportSpec.ShortDesc);

                    // The vehicle list is rebound only when the vehicle limit differs from the
                    // last saved or loaded value.
                    if(exportParams.CurrentExportSpec.ExportVehLimit != exportParams.OriginalExportSpec.ExportVehLimit)
                    {
                        exportParams.BindExportVehicles(exportParams.CurrentExportSpec);
                    }

                    // Resets the baseline used by the next comparison here and in CreateExport.
                    // For example, a flag that was changed and then saved no longer triggers the
                    // data filter swap on Create.
                    exportParams.OriginalExportSpec = (DOExportSpec)exportParams.CurrentExportSpec.Copy();
                }
            }
            finally { Cursor.Current = Cursors.Default; }
        }

        /// <summary>
        /// The monitor may raise this off the UI thread. In that case the handler re-posts itself
        /// with BeginInvoke and returns without waiting.
        /// </summary>
        private void mForm_CommandInvoked(object sender, CommandEventArgs args)
        {
            if (this.InvokeRequired)
            {
                CommandInvokedEventHandler handler = new CommandInvokedEventHandler(mForm_CommandInvoked);
                this.BeginInvoke(handler, sender, args);
            }
            else
            {
                // Matched by the caption string, so only the view-all command refreshes the
                // editor.
                if (args.Command == ApplicationIni.InventoryViewAllCaption())
                {
                    Export.ExportParamStandard exportParams = GetExportParams();
                    if (exportParams != null)
                    {
                        // Re-reads the spec from the server to show its latest export date.
                        // Vehicles are rebound only for the TreederVehicleClassifieds key.
                        DOExportSpec exportSpec = GetBFInterface(this.CurrentUserContext).SelectExportSpec(exportParams.CurrentExportSpec.ExportSpecId);
                        exportParams.BindLastExportDate(exportSpec);

                        if ((int)exportParams.CurrentExportSpec.ExtenKey == (int)ExtenSpecKey.TreederVehicleClassifieds)
                        {
                            exportParams.BindExportVehicles(exportSpec);
                        }
                    }
                }
            }
        }

        #endregion

        #region Private Methods and Functions

        /// <summary>
        /// Keeps the server order and drops every spec whose id fails HasSecurityRight. It returns
        /// an empty collection, not null, when none pass.
        /// </summary>
        private DOBaseCollection GetExportSpecsByToken()
        {
            DOBaseCollection all = GetBFInterface(this.CurrentUserContext).SelectExportSpecs(Guid.Empty);
            DOBaseCollection results = new DOBaseCollection();
            foreach (DOExportSpec item in all)
            {
                if (HasSecurityRight(item.ExportSpecId)) results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// Iterates backwards because disposing a child removes it from its parent's collection and
        /// shifts the later indexes down.
        /// </summary>
        private static void DisposeControls(Control.ControlCollection controls)
        {
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                controls[i].Dispose();
            }
        }

        /// <summary>
        /// Returns the first editor found; AddExportParam keeps at most one in pnlContent.
        /// </summary>
        private Export.ExportParamStandard GetExportParams()
        {
            foreach (Control control in this.pnlContent.Controls)
            {
                Export.ExportParamStandard exp = control as Export.ExportParamStandard;
                if (exp != null)
                { return exp; }
            }
            return null;
        }

        /// <summary>
        /// newSelectedItem must not be null. The previous selection is cleared first, so at most
        /// one item stays selected.
        /// </summary>
        private void SelectHeaderItem(ExportHeaderItem newSelectedItem)
        {
            ExportHeaderItem curSelected = GetSelectedHeaderItem();
            if (curSelected != null) { curSelected.IsSelected = false; }
            newSelectedItem.IsSelected = true;
        }

        /// <summary>
        /// Searches only tbExportTypes. The create-new item in its holder never counts, so choosing
        /// it leaves the previous selection in place.
        /// </summary>
        private ExportHeaderItem GetSelectedHeaderItem()
        {
            ExportHeaderItem item = null;
            if (item == null)
            {
                item = GetSelectedHeaderItem(this.tbExportTypes);
                if (item != null) { return item; }
            }
            return null;
        }

        /// <summary>
        /// Returns the first selected item in control order, or null when none is selected.
        /// </summary>
        private ExportHeaderItem GetSelectedHeaderItem(TabPage tabPage)
        {
            foreach (Control control in tabPage.Controls)
            {
                ExportHeaderItem item = control as ExportHeaderItem;
                if (item != null && item.IsSelected)
                { return item; }
            }
            return null;
        }

        #region UI Methods

        /// <summary>
        /// Hiding the panel during the swap keeps the removal and the new docking from being drawn
        /// step by step. The old editor is disposed before the new one is added.
        /// </summary>
        private void AddExportParam(Export.ExportParamStandard ep)
        {
            this.pnlContent.Visible = false;

            DisposeControls(this.pnlContent.Controls);
            this.pnlContent.Controls.Clear();
            this.pnlContent.Controls.Add(ep);
            ep.Dock = DockStyle.Fill;
            ep.BringToFront();

            this.pnlContent.Visible = true;
        }

        #endregion

        #region Logical Methods

        /// <summary>
        /// Carries the selected spec from BuildLoadingParams to BuildLoadingResults through the
        /// base class loading cycle.
        /// </summary>
        class LoadExportParams
        {
            #region Constructors

            public LoadExportParams(DOExportSpec exportSpec)
            {
                ExportSpec = exportSpec;
            }

            #endregion

            #region Accessors and Mutators

            public DOExportSpec ExportSpec { get; set; }

            #endregion
        }

        #endregion

        #endregion

    }
}
