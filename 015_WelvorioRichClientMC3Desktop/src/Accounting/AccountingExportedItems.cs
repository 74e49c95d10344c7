/*
 * Shows the accounting export items for one vehicle or one sale in two tabs: an item list, and a
 * search over accounting-package system events. A Close button sits below the tabs. Commands
 * raised by either tab's control go to one dispatcher, which runs under a wait cursor. That
 * dispatcher refuses Zoom with an information message, shows a system event's description for
 * ViewErrors, and ignores any other command.
 */
namespace Welvorio.RichClient.MC3Desktop.Accounting
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.View.Accounting;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Tools;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common;

    public class AccountingExportedItems : AppFormBase
    {

        #region AccountingExportedItems()

        /// <summary>
        /// Builds only the designer layout. The two data constructors also call
        /// InitializeComponentApp, and this one does not.
        /// </summary>
        public AccountingExportedItems()
        {
            //
            // Required for Windows Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        #endregion

        #region AccountingExportedItems(userContext, vehicle)

        public AccountingExportedItems(ApplicationUserContext userContext, DOVehicle vehicle) : base(userContext, vehicle)
        {
            //
            // Required for Windows Forms Class Composition Designer support
            //
            InitializeComponent();
            // Runs only after InitializeComponent has created the tab, list and button controls.
            InitializeComponentApp();
        }

        #endregion

        #region AccountingExportedItems(userContext, sale)

        public AccountingExportedItems(ApplicationUserContext userContext, DOSale sale) : base(userContext, sale)
        {
            //
            // Required for Windows Forms Class Composition Designer support
            //
            InitializeComponent();
            InitializeComponentApp();
        }

        #endregion

        #region OnFormClosing(e)

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        #endregion

        #region GetFormCaption(dataObject)

        /// <summary>
        /// A non-null object that is not a debtor contact gives the caption that includes its own
        /// Caption. A null object or a debtor contact gives the plain caption. For example, a
        /// DOVehicle is not a DOContactBase, so contact is null and the vehicle's caption is
        /// formatted into the text.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            if (dataObject != null)
            {
                DOContactBase contact = dataObject as DOContactBase;

                if (contact == null ||
                    contact.ContactType != ContactType.DEBTOR)
                {
                    return String.Format(MessageResourceManager.GetMessage("AccountingExportedItems.CaptionWithParentEntityName"), dataObject.Caption);
                }
            }

            return MessageResourceManager.GetMessage("AccountingExportedItems.Caption");
        }

        #endregion

        #region HandleAccExportItemedInvoiceSearchCommandInvoked(sender, e)

        /// <summary>
        /// Both controls' CommandInvoked events end in the same dispatcher, which tells commands
        /// apart only by e.Command and ignores the sender.
        /// </summary>
        private void HandleAccExportItemedInvoiceSearchCommandInvoked(object sender, CommandEventArgs e)
        {
            this.HandleCommandInvoked(sender, e);
        }

        #endregion

        #region HandleSystemEventSearchCommandInvoked(sender, e)

        private void HandleSystemEventSearchCommandInvoked(object sender, CommandEventArgs e)
        {
            this.HandleCommandInvoked(sender, e);
        }

        #endregion

        #region HandleCommandInvoked(sender, e)

        /// <summary>
        /// The finally block sets the cursor back to Default even when the command throws, not to
        /// whatever cursor was showing before.
        /// </summary>
        private void HandleCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.OnHandleCommandInvoked(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region OnHandleCommandInvoked(sender, e)

        private void OnHandleCommandInvoked(object sender, CommandEventArgs e)
        {
            // Items in this view cannot be opened, so Zoom only informs the user.
            if (e.Command == CommandNames.Zoom)
            {
                this.ShowMessage(MessageResourceManager.GetMessage("AccountingExportedItems.Caption"), MessageResourceManager.GetMessage("AccountingExportedItems.UnableToZoomMessageText"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (e.Command == CommandNames.ViewErrors)
            {
                // Only a DOSystemEvent carries a description to show; any other data object is
                // ignored.
                DOSystemEvent systemEvent = e.DataObject as DOSystemEvent;

                if (systemEvent != null)
                {
                    // Holds the localized texts that the dialog is built from.
                    DOLookupExternal lookupExternal = new DOLookupExternal();
                    lookupExternal.Name = MessageResourceManager.GetMessage("Common.Errors");
                    lookupExternal.Description = MessageResourceManager.GetMessage("Common.Close");

                    using (CustomMessageDialog customMessageDialog = new CustomMessageDialog(this.CurrentUserContext, lookupExternal))
                    {
                        customMessageDialog.AddMessage(systemEvent.Description);
                        // Uses a fixed height so that long error descriptions get a larger dialog.
                        customMessageDialog.Height = 300;
                        customMessageDialog.ShowDialog(this);
                    }
                }
            }
        }

        #endregion

        #region Dispose(disposing)

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        // Component Designer Generated Code

        #region Private Members

        private IContainer components;

        /// <summary>
        /// Tab control holding the invoice tab first (selected at start) and the monitor tab
        /// second.
        /// </summary>
        private TabControl _tpc;

        private TabPage _tbsInvoice;

        private TabPage _tbsMonitor;

        /// <summary>
        /// Filters system events to the AccountingPackage category by default.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Tools.SystemEventSearch _SystemEventSearch;

        private Welvorio.RichClient.MC3Controls.View.Accounting.AccExportedItems _AccExportedItems;

        private Panel _ButtonsPanel;

        /// <summary>
        /// Also serves as the form's CancelButton with DialogResult Cancel, so pressing Esc closes
        /// the form as well.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _CancelButton;
        
        #endregion

        #region InitializeComponent()

        /// <summary>
        /// Fills the form with the tabs and docks the button panel at the bottom. It wires each
        /// tab's CommandInvoked to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            this._tpc = new System.Windows.Forms.TabControl();
            this._tbsInvoice = new System.Windows.Forms.TabPage();
            this._AccExportedItems = new Welvorio.RichClient.MC3Controls.View.Accounting.AccExportedItems();
            this._tbsMonitor = new System.Windows.Forms.TabPage();
            this._SystemEventSearch = new Welvorio.RichClient.MC3Controls.View.Tools.SystemEventSearch();
            this._ButtonsPanel = new System.Windows.Forms.Panel();
            this._CancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._tpc.SuspendLayout();
            this._tbsInvoice.SuspendLayout();
            this._tbsMonitor.SuspendLayout();
            this._ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            
            this._tpc.Controls.Add(this._tbsInvoice);
            this._tpc.Controls.Add(this._tbsMonitor);
            this._tpc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tpc.Location = new System.Drawing.Point(3, 3);
            this._tpc.Name = "_tpc";
            this._tpc.SelectedIndex = 0;
            this._tpc.Size = new System.Drawing.Size(1025, 519);
            this._tpc.TabIndex = 1;
            
            this._tbsInvoice.Controls.Add(this._AccExportedItems);
            this._tbsInvoice.Location = new System.Drawing.Point(4, 24);
            this._tbsInvoice.Name = "_tbsInvoice";
            this._tbsInvoice.Padding = new System.Windows.Forms.Padding(3);
            this._tbsInvoice.Size = new System.Drawing.Size(1017, 491);
            this._tbsInvoice.TabIndex = 0;
            this._tbsInvoice.Text = "Invoices";
            this._tbsInvoice.UseVisualStyleBackColor = true;
            
            this._AccExportedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this._AccExportedItems.Location = new System.Drawing.Point(3, 3);
            this._AccExportedItems.Name = "_AccExportedItems";
            this._AccExportedItems.Size = new System.Drawing.Size(1011, 485);
            this._AccExportedItems.TabIndex = 0;
            this._AccExportedItems.CommandInvoked += new CommandInvokedEventHandler(this.HandleAccExportItemedInvoiceSearchCommandInvoked);
            
            this._tbsMonitor.Controls.Add(this._SystemEventSearch);
            this._tbsMonitor.Location = new System.Drawing.Point(4, 24);
            this._tbsMonitor.Name = "_tbsMonitor";
            this._tbsMonitor.Padding = new System.Windows.Forms.Padding(3);
            this._tbsMonitor.Size = new System.Drawing.Size(1017, 491);
            this._tbsMonitor.TabIndex = 1;
            this._tbsMonitor.Text = "Monitor";
            this._tbsMonitor.UseVisualStyleBackColor = true;
            
            this._SystemEventSearch.DefaultSystemEventCategory = Welvorio.Package.Core.DataObjects.SystemEventCategory.AccountingPackage;
            this._SystemEventSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SystemEventSearch.Location = new System.Drawing.Point(3, 3);
            this._SystemEventSearch.Name = "_SystemEventSearch";
            this._SystemEventSearch.Size = new System.Drawing.Size(1011, 485);
            this._SystemEventSearch.TabIndex = 1;
            this._SystemEventSearch.CommandInvoked += new CommandInvokedEventHandler(this.HandleSystemEventSearchCommandInvoked);
            
            this._ButtonsPanel.Controls.Add(this._CancelButton);
            this._ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ButtonsPanel.Location = new System.Drawing.Point(3, 522);
            this._ButtonsPanel.Name = "_AccountingRunExportButtonsPanel";
            this._ButtonsPanel.Size = new System.Drawing.Size(1025, 34);
            this._ButtonsPanel.TabIndex = 2;
            
            this._CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._CancelButton.Caption = "Close";
            this._CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._CancelButton.Location = new System.Drawing.Point(923, 3);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(93, 28);
            this._CancelButton.TabIndex = 2;

            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 15.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._CancelButton;
            this.ClientSize = new System.Drawing.Size(1031, 559);
            this.Controls.Add(this._tpc);
            this.Controls.Add(this._ButtonsPanel);
            this.Name = "_AccountingExportedItems";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Accounting";
            this._tpc.ResumeLayout(false);
            this._tbsInvoice.ResumeLayout(false);
            this._tbsMonitor.ResumeLayout(false);
            this._ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
