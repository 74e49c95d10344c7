/*
 * Lets the user pick accounting export items, either those pending export up to a creation date or
 * those in an earlier export batch, and shows them in a list where they can be excluded. The radio
 * buttons drive DepUpdates, which enables the matching input. The load button calls PopulateForm,
 * which fetches items through BFAccounting and passes them through RemoveExcluded before they
 * reach CurrentDataObjects. Exclusions build up in ExcludedItems across reloads and are matched by
 * sale or origin id, and only pending-mode loads drop them. Commands from the list and the buttons
 * go to the base view carrying the full current item set, active and inactive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Provides a UI to select items for exporting.
    /// </summary>
    public class AccExportInvoices : AppViewBase
    {
        #region Attributes and Properties

        private AppGroupBox agbItems;
        private Panel panInnerMain;
        private Panel panMain;
        private Panel panInnerBottom;
        private Panel panBottom;
        private ViewContainer vctInvoices;
        private AppButton btnCancel;
        private AppComboBox cboBatches;
        private AppButton btnOk;
        private AppRadioButton rabNew;
        private AppRadioButton rabBatch;
        private AppLabel lblRestrictions;
        private AppDateTimeBox dtbThruCreationDate;
        private AppButton btnRefreshView;
        private AppButton btnViewAccount;

        private IContainer components;

        /// <summary>
        /// Saved by panBottom_Enter and put back by panBottom_Leave, so the form's usual accept
        /// button is held here only while focus is inside the options panel.
        /// </summary>
        private IButtonControl mOriginalAcceptButton;

        /// <summary>
        /// The accept button of the form before the selection panel was entered
        /// </summary>
        private IButtonControl OriginalAcceptButton
        {
            get { return mOriginalAcceptButton; }
            set { mOriginalAcceptButton = value; }
        }

        /// <summary>
        /// Created on first read of ExcludedItems and not cleared anywhere in this class, so
        /// exclusions accepted in ExcludeItems stay in force for every later load for the life of
        /// the view.
        /// </summary>
        private DOBaseCollection mExcludedItems;

        /// <summary>
        /// Access to the collection of DOAccExportItems that have been excluded
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        public DOBaseCollection ExcludedItems
        {
            get
            {
                if (mExcludedItems == null)
                    mExcludedItems = new DOBaseCollection();
                return mExcludedItems;
            }
        }

        /// <summary>
        /// Track the cached items
        /// </summary>
        private DOBaseCollection cacItemCache;

        #endregion

        #region Method - AccExportInvoices Constructor

        /// <summary>
        /// Creates a new instance of the view.
        /// </summary>
        public AccExportInvoices()
        {

            InitializeComponent();
        }
        #endregion

        #region Method - Dispose
        /// <SUMMARY>
        /// Releases the components of the view.
        /// </SUMMARY>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Method - Component Designer generated code
        private void InitializeComponent()
        {
            this.agbItems = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.panInnerMain = new System.Windows.Forms.Panel();
            this.vctInvoices = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.panMain = new System.Windows.Forms.Panel();
            this.btnRefreshView = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnViewAccount = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panInnerBottom = new System.Windows.Forms.Panel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.dtbThruCreationDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.cboBatches = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lblRestrictions = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.rabNew = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.rabBatch = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.agbItems.SuspendLayout();
            this.panInnerMain.SuspendLayout();
            this.panMain.SuspendLayout();
            this.panInnerBottom.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // agbItems
            // 
            this.agbItems.Controls.Add(this.panInnerMain);
            this.agbItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.agbItems.Location = new System.Drawing.Point(0, 111);
            this.agbItems.Name = "agbItems";
            this.agbItems.Size = new System.Drawing.Size(850, 277);
            this.agbItems.TabIndex = 0;
            this.agbItems.TabStop = false;
            this.agbItems.Text = "Items";
            // 
            // panInnerMain
            // 
            this.panInnerMain.Controls.Add(this.vctInvoices);
            this.panInnerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panInnerMain.Location = new System.Drawing.Point(3, 16);
            this.panInnerMain.Name = "panInnerMain";
            this.panInnerMain.Padding = new System.Windows.Forms.Padding(3);
            this.panInnerMain.Size = new System.Drawing.Size(844, 258);
            this.panInnerMain.TabIndex = 0;
            // 
            // vctInvoices
            // 
            this.vctInvoices.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.vctInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vctInvoices.Location = new System.Drawing.Point(3, 3);
            this.vctInvoices.MultiSelect = true;
            this.vctInvoices.Name = "vctInvoices";
            this.vctInvoices.Size = new System.Drawing.Size(838, 252);
            this.vctInvoices.TabIndex = 0;
            this.vctInvoices.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            this.vctInvoices.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.OnCommandMenuCreated);
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.btnRefreshView);
            this.panMain.Controls.Add(this.btnViewAccount);
            this.panMain.Controls.Add(this.btnOk);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMain.Location = new System.Drawing.Point(0, 388);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(850, 30);
            this.panMain.TabIndex = 1;
            // 
            // btnRefreshView
            // 
            this.btnRefreshView.Caption = "Re-load Items";
            this.btnRefreshView.Location = new System.Drawing.Point(6, 3);
            this.btnRefreshView.Name = "btnRefreshView";
            this.btnRefreshView.Size = new System.Drawing.Size(128, 24);
            this.btnRefreshView.TabIndex = 0;
            this.btnRefreshView.Click += new System.EventHandler(this.btnRefreshView_Click);
            // 
            // btnViewAccount
            // 
            this.btnViewAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewAccount.Caption = "View Account";
            this.btnViewAccount.Location = new System.Drawing.Point(628, 3);
            this.btnViewAccount.Name = "btnViewAccount";
            this.btnViewAccount.Size = new System.Drawing.Size(128, 24);
            this.btnViewAccount.TabIndex = 1;
            this.btnViewAccount.Click += new System.EventHandler(this.btnViewAccount_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Caption = "OK";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(762, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panInnerBottom
            // 
            this.panInnerBottom.Controls.Add(this.agbItems);
            this.panInnerBottom.Controls.Add(this.panMain);
            this.panInnerBottom.Controls.Add(this.panBottom);
            this.panInnerBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panInnerBottom.Location = new System.Drawing.Point(0, 0);
            this.panInnerBottom.Name = "panInnerBottom";
            this.panInnerBottom.Size = new System.Drawing.Size(850, 418);
            this.panInnerBottom.TabIndex = 2;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.dtbThruCreationDate);
            this.panBottom.Controls.Add(this.cboBatches);
            this.panBottom.Controls.Add(this.lblRestrictions);
            this.panBottom.Controls.Add(this.rabNew);
            this.panBottom.Controls.Add(this.btnCancel);
            this.panBottom.Controls.Add(this.rabBatch);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBottom.Location = new System.Drawing.Point(0, 0);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(850, 111);
            this.panBottom.TabIndex = 0;
            this.panBottom.Enter += new System.EventHandler(this.panBottom_Enter);
            this.panBottom.Leave += new System.EventHandler(this.panBottom_Leave);
            // 
            // dtbThruCreationDate
            // 
            this.dtbThruCreationDate.Caption = " ";
            this.dtbThruCreationDate.Location = new System.Drawing.Point(241, 25);
            this.dtbThruCreationDate.Name = "dtbThruCreationDate";
            this.dtbThruCreationDate.ShowCaption = false;
            this.dtbThruCreationDate.Size = new System.Drawing.Size(120, 22);
            this.dtbThruCreationDate.TabIndex = 2;
            // 
            // cboBatches
            // 
            this.cboBatches.Caption = " ";
            this.cboBatches.Location = new System.Drawing.Point(241, 48);
            this.cboBatches.Name = "cboBatches";
            this.cboBatches.ShowCaption = false;
            this.cboBatches.Size = new System.Drawing.Size(300, 22);
            this.cboBatches.TabIndex = 4;
            // 
            // lblRestrictions
            // 
            this.lblRestrictions.Caption = "Before exporting or viewing the status of the export transactions please:";
            this.lblRestrictions.Location = new System.Drawing.Point(6, 2);
            this.lblRestrictions.Name = "lblRestrictions";
            this.lblRestrictions.Size = new System.Drawing.Size(360, 17);
            this.lblRestrictions.TabIndex = 0;
            this.lblRestrictions.TabStop = false;
            // 
            // rabNew
            // 
            this.rabNew.Caption = "Export transactions pending export before / on:";
            this.rabNew.Location = new System.Drawing.Point(25, 25);
            this.rabNew.Name = "rabNew";
            this.rabNew.Size = new System.Drawing.Size(210, 18);
            this.rabNew.TabIndex = 1;
            this.rabNew.ValueChanged += new System.EventHandler(this.rabNew_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(241, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 22);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rabBatch
            // 
            this.rabBatch.Caption = "OR View the status of a previous export batch:";
            this.rabBatch.Location = new System.Drawing.Point(25, 48);
            this.rabBatch.Name = "rabBatch";
            this.rabBatch.Size = new System.Drawing.Size(210, 18);
            this.rabBatch.TabIndex = 3;
            this.rabBatch.ValueChanged += new System.EventHandler(this.rabBatch_ValueChanged);
            // 
            // AccExportInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panInnerBottom);
            this.Name = "AccExportInvoices";
            this.Size = new System.Drawing.Size(850, 418);
            this.agbItems.ResumeLayout(false);
            this.panInnerMain.ResumeLayout(false);
            this.panMain.ResumeLayout(false);
            this.panInnerBottom.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Method - Initialize
        /// <summary>
        /// Initializes the view using the provided userContext.
        /// </summary>
        /// <param name="userContext">Context of the user who is using this form.</param>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            // Loads the list's layout from the ExportView definition file; this has to happen
            // before CurrentDataObjects is set on the next line, because that setter refreshes
            // this container.
            this.vctInvoices.InitializeView(userContext, ViewDefinitionSource.File,
                ResourcesMC3.ExportView,
                null);
            // The list starts empty, so the buttons that hand on its items work before any load.
            this.CurrentDataObjects = new DOBaseCollection();
        }
        #endregion

        #region Method - Bind
        /// <summary>
        /// Used to initialize the object.
        /// </summary>
        /// <param name="doBase"></param>
        public override void Bind(DOBase doBase)
        {
            try
            {
                // IsBinding stops the rabNew ValueChanged handler from calling DepUpdates, so
                // DepUpdates runs once below; the finally block clears the flag even if DepUpdates
                // throws, otherwise later radio clicks would be ignored.
                IsBinding = true;
                rabNew.Value = true;
                DepUpdates();
            }
            finally
            {
                IsBinding = false;
            }
        }
        #endregion

        #region Method - PopulateForm
        /// <summary>
        /// This populates the form based on the Radio buttons
        /// </summary>
        public void PopulateForm()
        {
            // When neither radio is set, nothing is fetched and the list keeps its current items.
            BFAccounting bfAccounting = GetBFAccounting(CurrentUserContext);
            if (rabNew.Value)
            {
                // Pending mode fetches items waiting for export created on or before the chosen
                // date, and RemoveExcluded then drops anything the user excluded earlier.
                DOBaseCollection accExportObjects = bfAccounting.SelectAccExportItemsPendingExport(
                    dtbThruCreationDate.Value);
                RemoveExcluded(accExportObjects);
            }
            else if (rabBatch.Value)
            {
                // Batch mode loads the batch picked in cboBatches; RemoveExcluded skips its
                // filtering in this mode, so the whole batch is shown.
                DOBaseCollection accExportObjects = bfAccounting.SelectAccExportItems(cboBatches.SelectedGuid);
                RemoveExcluded(accExportObjects);
            }
        }
        #endregion

        #region Method - excludedItems
        /// <summary>
        /// Prompts the user to exclude the selected IDOAccExportItem objects
        /// </summary>
        /// <param name="excludeItems"></param>
        /// <returns>Returns true if the excludeItems were just excluded</returns>
        public bool ExcludeItems(DOBaseCollection excludeItems)
        {
            // The count in the prompt covers every passed item, active or not, while the
            // shared-items note below compares active counts only.
            string message = string.Format(ResourcesMC3.ExcludeAccExportItemsMsg, excludeItems.Count);
            DOBaseCollection hitItems = new DOBaseCollection();
            // For each chosen item, every item in the current list with the same SaleId is
            // gathered, or the same OriginId when the item has no sale, so all items of one sale
            // are excluded together; the chosen item matches itself too.
            foreach (DOAccExportItem doAccExport in excludeItems)
            {
                if (doAccExport.SaleId != Guid.Empty)
                    hitItems.Add(CurrentDataObjects.GetItems<DOAccExportItem>(delegate (DOAccExportItem item) { return item.SaleId == doAccExport.SaleId; }));
                else
                    hitItems.Add(CurrentDataObjects.GetItems<DOAccExportItem>(delegate (DOAccExportItem item) { return item.OriginId == doAccExport.OriginId; }));
            }
            // Example: the user picks 1 item whose sale has 3 active items in the list, so
            // hitItems holds 3 active items against 1 chosen, and the prompt adds that 2 more
            // items will be excluded.
            if (hitItems.GetActiveItems().Count > excludeItems.GetActiveItems().Count)
                message += string.Format(ResourcesMC3.ExcludeAccExportItemsSharedMsg, hitItems.GetActiveItems().Count - excludeItems.GetActiveItems().Count);
            message += ResourcesMC3.ExcludeAccExportItemContinue;
            if (ShowMessage(ResourcesMC3.ExcludeAccExportItemsMsgTitle, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Merging only records the exclusion; the list changes when RefreshItems or
                // PopulateForm runs afterwards.
                ExcludedItems.Merge(hitItems);
                return true;
            }
            return false;
        }
        #endregion

        #region Method - RefreshItems
        /// <summary>
        /// Refreshes the items in the view, leaving out the excluded items
        /// </summary>
        public void RefreshItems()
        {
            // The getter builds a new collection of the shown and cached items; RemoveExcluded
            // filters that collection and assigns it back, which rebuilds both the view and the
            // cache.
            RemoveExcluded(CurrentDataObjects);
        }
        #endregion

        #region Method - Event Handlers
        private void panBottom_Enter(object sender, System.EventArgs e)
        {
            // While focus is in the options panel, pressing Enter clicks btnCancel, which reloads
            // the list, instead of the form's usual accept button.
            OriginalAcceptButton = FindForm().AcceptButton;
            FindForm().AcceptButton = btnCancel;
        }

        private void panBottom_Leave(object sender, System.EventArgs e)
        {
            // Puts back the accept button saved on Enter.
            FindForm().AcceptButton = OriginalAcceptButton;
        }

        private void btnRefreshView_Click(object sender, System.EventArgs e)
        {
            // Sends every current item, including the cached inactive ones, with the reload
            // command to the base view's command handling.
            CommandEventArgs commandEventArgs = new CommandEventArgs(ResourcesMC3.ReloadItems);
            commandEventArgs.DataObjects.Add(CurrentDataObjects);
            OnCommandInvoked(sender, commandEventArgs);
        }

        private void rabNew_ValueChanged(object sender, System.EventArgs e)
        {
            // Skipped while Bind runs, because Bind calls DepUpdates itself.
            if (!IsBinding)
                DepUpdates();
        }

        private void rabBatch_ValueChanged(object sender, System.EventArgs e)
        {
            if (!IsBinding)
                DepUpdates();
        }

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            base.OnCommandInvoked(sender, e);
        }

        private void OnCommandMenuCreated(ContextMenuStrip popupMenu, Guid[] objectIdsForCommand, Guid styleId)
        {
            // Exclude and View are enabled only for pending items and greyed out while a past
            // batch is shown; when neither radio is set, the menu is left as built.
            if (rabNew.Value)
            {
                SetMenuItemEnabled(popupMenu.Items, ResourcesMC3.ExcludeEllipsis, true);
                SetMenuItemEnabled(popupMenu.Items, ResourcesMC3.View, true);
            }
            else if (rabBatch.Value)
            {
                SetMenuItemEnabled(popupMenu.Items, ResourcesMC3.ExcludeEllipsis, false);
                SetMenuItemEnabled(popupMenu.Items, ResourcesMC3.View, false);
            }
        }

        private void btnViewAccount_Click(object sender, System.EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(ResourcesMC3.ViewAccount);
            commandEventArgs.DataObjects.Add(CurrentDataObjects);
            OnCommandInvoked(sender, commandEventArgs);
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Closes the host form directly; the button's DialogResult is Cancel.
            FindForm().Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // btnCancel acts as the load button: it rebuilds the list from the current radio
                // choice and date or batch, and the finally block resets the wait cursor even if
                // the fetch fails.
                Cursor.Current = Cursors.WaitCursor;
                this.PopulateForm();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region Method - DOBaseCollections
        /// <summary>
        /// Gets the objects of the view together with the cached inactive items.
        /// Setting it shows the active items in the view and caches the inactive ones.
        /// </summary>
        private DOBaseCollection CurrentDataObjects
        {
            get
            {
                // Combines what the list shows with the inactive items the setter cached, so
                // callers get the full set last assigned, not just the visible rows.
                DOBaseCollection doCol = new DOBaseCollection
                {
                    this.vctInvoices.GetObjects(),
                    this.cacItemCache
                };
                return doCol;
            }
            set
            {
                // Only active items are displayed; the inactive ones are kept in cacItemCache so
                // the getter can return them with the shown ones.
                vctInvoices.RefreshView(value.GetActiveItems());
                cacItemCache = value.GetInactiveItems();
            }
        }
        #endregion

        #region Method - Do dependency updates
        /// <summary>
        /// Do the work when the 'Based On' value changes
        /// </summary>
        private void DepUpdates()
        {
            // Both inputs are disabled first, so only the input for the selected mode ends up
            // enabled; the batch list is reloaded on every switch to batch mode.
            dtbThruCreationDate.Enabled = false;
            cboBatches.Enabled = false;

            if (rabNew.Value)
            {
                dtbThruCreationDate.Enabled = true;
            }
            else if (rabBatch.Value)
            {
                LoadExportBatchesCombo();
                cboBatches.Enabled = true;
            }
        }
        #endregion

        #region Methods - Load Sales Batches Combo
        /// <summary>
        /// Used to load the Export Batches Combo Box from accExport
        /// </summary>        
        private void LoadExportBatchesCombo()
        {
            BFAccounting bfAccounting = GetBFAccounting(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            DOBaseCollection batchCollection = new DOBaseCollection();
            var batches = bfAccounting.SelectAccExportBatches();
            // Each returned item stands for one batch; its BatchId becomes the lookup Id, and its
            // creation date and creator name make up the displayed text.
            foreach (DOAccExportItem accExportItem in batches)
            {
                DOLookupExternal doLookup = new DOLookupExternal
                {
                    Id = accExportItem.BatchId,
                    CreatedDate = accExportItem.CreatedDate,
                    CreatedBy = accExportItem.CreatedBy
                };
                // A creator that SelectUser does not find is shown with the Unknown text in place
                // of a name.
                DOContact contact= bfCompany.SelectUser(accExportItem.CreatedBy);
                doLookup.Name = string.Format(ResourcesMC3.AccExportItemBatchPicklist, doLookup.CreatedDate,
                    contact == null? ResourcesMC3.Unknown: contact.Caption);
                batchCollection.Add(doLookup);
            }
            cboBatches.SetItems(batchCollection);
        }
        #endregion

        #region Method - Helpers
        /// <summary>
        /// To remove the previous exclusions
        /// </summary>
        /// <param name="retItems"></param>
        private void RemoveExcluded(DOBaseCollection retItems)
        {
            // Filtering applies only in pending mode and only when something has been excluded;
            // otherwise the items pass through unchanged.
            if (rabNew.Value && ExcludedItems.Count > 0)
            {
                foreach (DOAccExportItem doAccExport in ExcludedItems)
                {
                    // Uses the same matching as ExcludeItems, by SaleId when set and otherwise by
                    // OriginId, so all items of an excluded sale are dropped.
                    if (doAccExport.SaleId != Guid.Empty)
                        retItems.Remove(retItems.GetItems<DOAccExportItem>(delegate (DOAccExportItem item) { return item.SaleId == doAccExport.SaleId; }));
                    else
                        retItems.Remove(retItems.GetItems<DOAccExportItem>(delegate (DOAccExportItem item) { return item.OriginId == doAccExport.OriginId; }));
                }
            }
            // retItems is filtered in place and then becomes the new content of the list and the
            // cache.
            this.CurrentDataObjects = retItems;
        }
        #endregion
    }

}
