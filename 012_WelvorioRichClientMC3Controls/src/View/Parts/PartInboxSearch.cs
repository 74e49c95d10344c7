/*
 * Searches parts by part number, supplier and an exact-match flag and lists them in a view
 * container. From that list, parts can be created, opened, deleted, activated or deactivated.
 * Initialize must run first: it fills the supplier list and sets up the result view with the user
 * context that later searches use. Search, the Exact checkbox and List All refresh the results.
 * Each data-changing command goes through a PartForm or BFPart and then refreshes through
 * PopulateForm. While focus is inside the search header, Enter and Escape are rebound to Search
 * and Clear.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    public class PartInboxSearch : AppViewBase
    {
        private AppGroupBox grpResults;
        private Panel pnlViewFrame;
        private Panel pnlBottom;
        private Panel pnlHeader;
        private Panel pnlFrame;
        private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer vcResults;
        private AppButton btnList;
        private AppTextBox txtPartNumber;
        private AppComboBox cboSupplier;
        private AppButton btnClear;
        private AppButton btnSearch;
        private Panel pnlCancel;
        private AppButton btnCancel;
        private AppCheckBox ckPartNumberExact;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hold the form's own Accept and Cancel buttons while the header has focus, so
        /// pnlHeader_Leave can put them back.
        /// </summary>
        private IButtonControl oldAcceptButton;
        private IButtonControl oldCancelButton;

        public PartInboxSearch()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the header with the search fields on top, the results in the middle, and List All
        /// plus a Cancel panel (hidden by default) at the bottom. The results view's command and
        /// menu events feed OnCommand and OnCommandMenuCreated.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpResults = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pnlViewFrame = new System.Windows.Forms.Panel();
            this.vcResults = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnList = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlFrame = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.ckPartNumberExact = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.btnClear = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.cboSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.txtPartNumber = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.btnSearch = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.grpResults.SuspendLayout();
            this.pnlViewFrame.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlCancel.SuspendLayout();
            this.pnlFrame.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpResults
            // 
            this.grpResults.Controls.Add(this.pnlViewFrame);
            this.grpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResults.Location = new System.Drawing.Point(0, 30);
            this.grpResults.Name = "grpResults";
            this.grpResults.Size = new System.Drawing.Size(850, 358);
            this.grpResults.TabIndex = 1;
            this.grpResults.TabStop = false;
            this.grpResults.Text = "Results";
            // 
            // pnlViewFrame
            // 
            this.pnlViewFrame.Controls.Add(this.vcResults);
            this.pnlViewFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlViewFrame.Location = new System.Drawing.Point(3, 16);
            this.pnlViewFrame.Name = "pnlViewFrame";
            this.pnlViewFrame.Padding = new System.Windows.Forms.Padding(3);
            this.pnlViewFrame.Size = new System.Drawing.Size(844, 339);
            this.pnlViewFrame.TabIndex = 0;
            // 
            // vcResults
            // 
            this.vcResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.vcResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vcResults.Location = new System.Drawing.Point(3, 3);
            this.vcResults.Name = "vcResults";
            this.vcResults.Size = new System.Drawing.Size(838, 333);
            this.vcResults.TabIndex = 0;
            this.vcResults.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommand);
            this.vcResults.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.OnCommandMenuCreated);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnList);
            this.pnlBottom.Controls.Add(this.pnlCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 388);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(850, 30);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnList
            // 
            this.btnList.Caption = "List All";
            this.btnList.Location = new System.Drawing.Point(6, 3);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(100, 24);
            this.btnList.TabIndex = 0;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // pnlCancel
            // 
            this.pnlCancel.Controls.Add(this.btnCancel);
            this.pnlCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCancel.Location = new System.Drawing.Point(760, 0);
            this.pnlCancel.Name = "pnlCancel";
            this.pnlCancel.Size = new System.Drawing.Size(90, 30);
            this.pnlCancel.TabIndex = 2;
            this.pnlCancel.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlFrame
            // 
            this.pnlFrame.Controls.Add(this.grpResults);
            this.pnlFrame.Controls.Add(this.pnlBottom);
            this.pnlFrame.Controls.Add(this.pnlHeader);
            this.pnlFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlFrame.Name = "pnlFrame";
            this.pnlFrame.Size = new System.Drawing.Size(850, 418);
            this.pnlFrame.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.ckPartNumberExact);
            this.pnlHeader.Controls.Add(this.btnClear);
            this.pnlHeader.Controls.Add(this.cboSupplier);
            this.pnlHeader.Controls.Add(this.txtPartNumber);
            this.pnlHeader.Controls.Add(this.btnSearch);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(850, 30);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Enter += new System.EventHandler(this.pnlHeader_Enter);
            this.pnlHeader.Leave += new System.EventHandler(this.pnlHeader_Leave);
            // 
            // ckPartNumberExact
            // 
            this.ckPartNumberExact.Caption = "Exact";
            this.ckPartNumberExact.Location = new System.Drawing.Point(359, 4);
            this.ckPartNumberExact.Name = "ckPartNumberExact";
            this.ckPartNumberExact.Size = new System.Drawing.Size(102, 19);
            this.ckPartNumberExact.TabIndex = 4;
            this.ckPartNumberExact.ValueChanged += new System.EventHandler(this.ckPartNumberExact_ValueChanged);
            // 
            // btnClear
            // 
            this.btnClear.Caption = "Clear";
            this.btnClear.Location = new System.Drawing.Point(511, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(44, 24);
            this.btnClear.TabIndex = 3;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cboSupplier
            // 
            this.cboSupplier.Caption = "Supplier";
            this.cboSupplier.CaptionWidth = 36;
            this.cboSupplier.DropDownWidth = 120;
            this.cboSupplier.Location = new System.Drawing.Point(232, 3);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.ShowCaption = false;
            this.cboSupplier.Size = new System.Drawing.Size(120, 24);
            this.cboSupplier.TabIndex = 1;
            // 
            // txtPartNumber
            // 
            this.txtPartNumber.Caption = "Part Number";
            this.txtPartNumber.CaptionWidth = 60;
            this.txtPartNumber.Location = new System.Drawing.Point(6, 3);
            this.txtPartNumber.Name = "txtPartNumber";
            this.txtPartNumber.Size = new System.Drawing.Size(220, 24);
            this.txtPartNumber.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "Search";
            this.btnSearch.Location = new System.Drawing.Point(471, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(34, 24);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // PartInboxSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlFrame);
            this.Name = "PartInboxSearch";
            this.Size = new System.Drawing.Size(850, 418);
            this.grpResults.ResumeLayout(false);
            this.pnlViewFrame.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlCancel.ResumeLayout(false);
            this.pnlFrame.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IButtonControl OldAcceptButton
        {
            get
            {
                return this.oldAcceptButton;
            }
            set
            {
                this.oldAcceptButton = value;
            }
        }

        private IButtonControl OldCancelButton
        {
            get
            {
                return this.oldCancelButton;
            }
            set
            {
                this.oldCancelButton = value;
            }
        }

        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public bool ShowCancel
        {
            get
            {
                return this.pnlCancel.Visible;
            }
            set
            {
                this.pnlCancel.Visible = value;
            }
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            //populate supplier drop down values
            BFCompany bfCompany = GetBFCompany(this.CurrentUserContext);
            // The supplier choices are the dealerships of the user's owner company.
            cboSupplier.SetItems(bfCompany.SelectDealerships(this.CurrentUserContext.OwnerCompanyId, true));

            //Initialize the View Definition
            this.vcResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.MainPart, null);
        }

        /// <summary>
        /// Searches with the current header values: a cleared supplier passes Guid.Empty, and the
        /// second id filter is always empty here. Also reruns after every data change to refresh
        /// the list.
        /// </summary>
        public void PopulateForm()
        {
            BFPart part = GetBFPart(this.CurrentUserContext);

            var results = part.SearchParts(cboSupplier.SelectedGuid, System.Guid.Empty, txtPartNumber.Value, ckPartNumberExact.Value);

            vcResults.RefreshView(results);
        }

        #region HANDLERS
        private void pnlHeader_Enter(object sender, System.EventArgs e)
        {
            // The form's buttons are saved before they are replaced, so Leave can restore them.
            this.OldAcceptButton = this.FindForm().AcceptButton;
            this.OldCancelButton = this.FindForm().CancelButton;

            this.FindForm().AcceptButton = this.btnSearch;
            this.FindForm().CancelButton = this.btnClear;
        }

        private void pnlHeader_Leave(object sender, System.EventArgs e)
        {
            this.FindForm().AcceptButton = this.OldAcceptButton;
            this.FindForm().CancelButton = this.OldCancelButton;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            OnSearch();
        }

        /// <summary>
        /// Toggling Exact reruns the search immediately.
        /// </summary>
        private void ckPartNumberExact_ValueChanged(object sender, System.EventArgs e)
        {
            OnSearch();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            GetBFEnvironment(this.CurrentUserContext);

            // Clears only the text and the supplier; Exact keeps its value, and the current
            // results stay until the next search.
            this.txtPartNumber.Value = string.Empty;
            this.cboSupplier.SelectedGuid = System.Guid.Empty;

            this.txtPartNumber.Focus();
        }

        /// <summary>
        /// The List All button clears the search fields and lists all parts, of any dealership and
        /// inactive ones too.
        /// </summary>
        private void btnList_Click(object sender, System.EventArgs e)
        {
            // Reuses Clear so the header shows no filters. It then searches with an empty
            // supplier, an empty number and the exact flag set, ignoring the header values.
            btnClear_Click(sender, e);
            vcResults.RefreshView(GetBFPart(this.CurrentUserContext).SearchParts(System.Guid.Empty, System.Guid.Empty, string.Empty, true));
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the hosting form; the button also carries DialogResult.Cancel.
            this.FindForm().Close();
        }

        private void OnCommand(object sender, CommandEventArgs e)
        {
            ProcessCommand(sender, e);
        }

        /// <summary>
        /// Adds the four row commands, then swaps Deactivate for Activate when a row is selected
        /// and the highlighted row is inactive. With New, Open, Delete and Deactivate at indexes 0
        /// to 3, Deactivate is removed at 3 and Activate is inserted at 3, so the menu order stays
        /// the same.
        /// </summary>
        private void OnCommandMenuCreated(ContextMenuStrip contextMenu, System.Guid[] selectedIds, System.Guid highlightedId)
        {
            // The commands ProcessCommandInternal takes: New (List All no longer raises it), then the highlighted row's.
            contextMenu.Items.AddRange(new ToolStripItem[] { new AppMenuItem(MenuTextApp.PartListMenuItem_New, CommandNames.New), new AppMenuItem(MenuTextApp.PartListMenuItem_Open, CommandNames.Open),
                new AppMenuItem(MenuTextApp.PartListMenuItem_Delete, CommandNames.Delete), new AppMenuItem(MenuTextApp.PartListMenuItem_Deactivate, CommandNames.Deactivate) });
            if ((selectedIds != null) && (selectedIds.Length > 0))
            {
                if (!(this.vcResults.GetHighlightedObject() as DOPartResult).Active)
                {
                    ToolStripItem deactivateMenuItem = FindMenuItem(contextMenu.Items, CommandNames.Deactivate);
                    if (deactivateMenuItem != null)
                    {
                        //Get the position of the deactivate menu item.
                        int insertIndex = contextMenu.Items.IndexOf(deactivateMenuItem);

                        //Remove deactivate menu item.
                        contextMenu.Items.RemoveAt(insertIndex);

                        //Add activate menu item in deactivate menu item's position.
                        AppMenuItem activateMenuItem = new AppMenuItem(MenuTextApp.PartListMenuItem_Activate, CommandNames.Activate);
                        contextMenu.Items.Insert(insertIndex, activateMenuItem);
                    }
                }
            }
        }

        private AppFormBase PartForm_CreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            // Forwards a PartForm's form-creation requests, such as its supplier picker, to this
            // view's own OnCreateFormCommandInvoked.
            return OnCreateFormCommandInvoked(sender, e);
        }
        #endregion

        private void ProcessCommand(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                ProcessCommandInternal(sender, e);
            }
            finally
            {
                // Resets to the default cursor, not to the previous one.
                Cursor.Current = Cursors.Default;
            }
        }

        private void ProcessCommandInternal(object sender, CommandEventArgs e)
        {
            // New needs no highlighted row; every other command acts on the highlighted row and is
            // ignored when there is none.
            if (e.Command == CommandNames.New)
            {
                CreatePart();
                return;
            }

            DOPartResult partResult = this.vcResults.GetHighlightedObject() as DOPartResult;
            if (partResult != null)
            {
                if (e.Command == CommandNames.Open)
                {
                    OpenPart(partResult);
                }
                else if (e.Command == CommandNames.Delete)
                {
                    DeletePart(partResult);
                }
                else if (e.Command == CommandNames.Activate)
                {
                    BFPart bfPart = GetBFPart(this.CurrentUserContext);
                    // Reloads the full part by PartId, sets Active, saves it with a null original
                    // and refreshes the list; a part that is no longer found is skipped.
                    DOPart part = bfPart.SelectPart(partResult.PartId);
                    if (part != null)
                    {
                        part.Active = true;
                        bfPart.SavePart(null, part);
                        PopulateForm();
                    }
                }
                else if (e.Command == CommandNames.Deactivate)
                {
                    BFPart bfPart = GetBFPart(this.CurrentUserContext);
                    // Same as Activate, but clears the Active flag.
                    DOPart part = bfPart.SelectPart(partResult.PartId);
                    if (part != null)
                    {
                        part.Active = false;
                        bfPart.SavePart(null, part);
                        PopulateForm();
                    }
                }
            }
        }

        private void OnSearch()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                PopulateForm();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void CreatePart()
        {
            DOPart part = GetBFPart(this.CurrentUserContext).CreatePart();

            // Shows the new part in a modal PartForm; the list refreshes only on OK, and the using
            // block disposes the form either way.
            using (PartForm partForm = new PartForm(this.CurrentUserContext, part))
            {
            partForm.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(PartForm_CreateFormCommandInvoked);

            if (partForm.ShowDialog(this) == DialogResult.OK)
            {
                PopulateForm();
            }
            }
        }

        private void OpenPart(DOPartResult partResult)
        {
            if (partResult != null)
            {
                // Loads the full part by the result row's Id before editing it.
                DOPart part = GetBFPart(this.CurrentUserContext).SelectPart(partResult.Id);

                using (PartForm partForm = new PartForm(this.CurrentUserContext, part))
                {
                partForm.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(PartForm_CreateFormCommandInvoked);

                if (partForm.ShowDialog(this) == DialogResult.OK)
                {
                    PopulateForm();
                }
                }
            }
        }

        private void DeletePart(DOPartResult partResult)
        {
            if (partResult != null)
            {
                string message = string.Format(MenuTextApp.AppMessage_DeleteItem, partResult.Name);
                // The confirmation names the row, and only Yes deletes and refreshes.
                if (ShowMessage(MenuTextApp.AppMessage_ConfirmDelete, message, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    BFPart bfPart = GetBFPart(this.CurrentUserContext);
                    DOPart part = bfPart.SelectPart(partResult.Id);
                    bfPart.DeletePart(part);
                    PopulateForm();
                }
            }
        }
    }
}
