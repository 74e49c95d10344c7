/*
 * Edits one sale invoice in a form with two tabs: the header, item grid and footer on one, the
 * payments list on the other. Commands from the form's toolbar and menu, the header and the
 * payments control all reach OnAnyCommandInvoked. It dispatches by comparing the command string
 * with the resource command names. When first shown, the form may ask for a customer, closing with
 * Cancel if none is chosen, and then offer that customer's sale orders to import as items. Persist
 * saves through the accounting facade. Payment commands change the invoice's Payments collection
 * and then rebind the payments control.
 */
#region using...

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    public class SaleInvoiceForm : AppEditibleFormBase
    {
        private IContainer components;
        private Panel panelTopMain;
        private SaleInvoiceHeader saleInvoiceHeader;
        private SaleInvoiceFooter saleInvoiceFooter;
        private SaleInvoiceItems saleInvoiceItems;
        private Panel panelMain;
        private TabControl tabControl;
        private TabPage tabPageInvoice;
        private TabPage tabPagePayment;
        private Panel panelGridPayment;
        private SaleInvoicePayments salePaymentsControl;
        /// <summary>
        /// When true, OnFormShown skips offering the customer's sale orders; only the
        /// three-argument constructor sets it, so the designer constructor leaves it false.
        /// </summary>
        private bool _suppresOrderPrompt;

        /// <summary>
        /// No-arg constructor required for designer.
        /// </summary>
        public SaleInvoiceForm() : base()
        {
            InitializeComponent();
            InitializeForm();
        }

        public SaleInvoiceForm(ApplicationUserContext userContext, DOAccSaleInvoice invoice, bool suppresOrderPrompt) : base(userContext, invoice)
        {
            InitializeComponent();
            InitializeForm();
            InitializeComponentApp();

            // Assigning after initialization is enough because the flag is read only in
            // OnFormShown, which runs after construction.
            _suppresOrderPrompt = suppresOrderPrompt;
        }

        private void InitializeForm()
        {
            // The Save button and the Ctrl+S menu item below both end with CommandSave, the string
            // OnAnyCommandInvoked matches to save and rebind.
            AddToolItem(mainTool.Items, ClientImages.IconSave, null, ResourceUtils.CommandSave(), ResourceUtils.CommandSave());

            mainTool.Items.Add(new ToolStripSeparator());
            // The print button ends with CommandPreview, so pressing it saves, rebinds and
            // launches the invoice report rather than printing directly.
            AddToolItem(mainTool.Items, ClientImages.IconPrint, ResourceUtils.CommandPrintTooltip(), ResourceUtils.CommandPrintTooltip(), ResourceUtils.CommandPreview());

            ToolStripMenuItem menuFile = AddMenuItem(mainMenu.Items, ResourceUtils.MenuFile());
            AddMenuItem(menuFile.DropDownItems, (Image)ClientImages.IconSave, ResourceUtils.CommandSave(), (Keys.Control | Keys.S), ResourceUtils.CommandSave());
        }

        /// <summary>
        /// The parameters are not read; the save passes the form's own OriginalDataObject and
        /// CurrentDataObject properties, both cast to DOAccSaleInvoice.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor current = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.GetBFAccounting(CurrentUserContext).SaveSaleInvoice(
                    (DOAccSaleInvoice)this.OriginalDataObject,
                    (DOAccSaleInvoice)this.CurrentDataObject);

                this.SetStatusSummary(ResourceUtils.StatusSaved());
            }
            catch
            {
                // Resetting to None keeps a modal form open instead of closing as though the save
                // succeeded; the exception is then rethrown to the caller.
                this.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                // Restores whatever cursor was active before, on success or failure.
                Cursor.Current = current;
            }
        }
        
        /// <summary>
        /// The form, header and payments control each have a forwarding handler, so every command
        /// takes the same dispatch path.
        /// </summary>
        private void OnFormCommandInvoked(object sender, CommandEventArgs e)
        {
            OnAnyCommandInvoked(sender, e);
        }

        private void OnHeaderCommandInvoked(object sender, CommandEventArgs e)
        {
            OnAnyCommandInvoked(sender, e);
        }

        /// <summary>
        /// Despite its name, InitializeComponent wires this to salePaymentsControl.CommandInvoked;
        /// no handler is attached to saleInvoiceFooter here.
        /// </summary>
        private void OnFooterCommandInvoked(object sender, CommandEventArgs e)
        {
            OnAnyCommandInvoked(sender, e);
        }        

        #region Event handlers

        private void OnFormShown(object sender, EventArgs e)
        {
            bool recalculationNeeded = false;
            BFCompany bfCompany = this.GetBFCompany(CurrentUserContext);
            BFAccounting bfAccounting = this.GetBFAccounting(CurrentUserContext);
            DOAccSaleInvoice invoice = (DOAccSaleInvoice)this.CurrentDataObject;

            // An invoice without a customer forces a customer search, which also lets the user
            // create a contact through OnCreateFormCommandInvoked.
            if (invoice.CustomerId == Guid.Empty)
            {
                ContactSearchDialog searchDialog = new ContactSearchDialog(CurrentUserContext, ContactType.Customer, ContactType.Customer);
                searchDialog.CanAddContact = true;
                searchDialog.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(OnCreateFormCommandInvoked);

                // Only the first selected id is used, even if several customers were picked.
                if (searchDialog.ShowDialog(this) == DialogResult.OK && searchDialog.SelectedCustomerIds.Length > 0)
                {
                    DOContactBase contact = bfCompany.SelectContactBase(searchDialog.SelectedCustomerIds[0], false);
                    bfAccounting.PopulateSaleInvoiceCutomer(invoice, contact);
                    recalculationNeeded = true;
                }
                searchDialog.Dispose();

                // Still no customer means the dialog was cancelled or returned no selection, so
                // the form closes with Cancel. Execution continues, but the order block below is
                // skipped by its CustomerId guard.
                if (invoice.CustomerId == Guid.Empty)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }

            // Add order items
            if (invoice.CustomerId != Guid.Empty && !_suppresOrderPrompt)
            {
                // No orders for the customer means no dialog is shown and the invoice keeps its
                // current items.
                DOBaseCollection orders = bfAccounting.SearchSaleOrders(invoice.CustomerId);
                if (orders.Count > 0)
                {
                    GeneralSearchDialog orderSearch = new GeneralSearchDialog(CurrentUserContext, (DOBase)null, ResourceUtils.SaleOrders(), orders);
                    if (orderSearch.ShowDialog(this) == DialogResult.OK && orderSearch.SelectedIds.Length > 0)
                    {
                        // Only the orders whose ids were selected are turned into invoice items
                        // and appended to the existing ones.
                        DOBaseCollection invoiceItems = bfAccounting.CreateSaleInvoiceItems(invoice, orders.Get(orderSearch.SelectedIds));
                        invoice.InvoiceItems.Add(invoiceItems);
                        recalculationNeeded = true;
                    }
                    orderSearch.Dispose();
                }
            }

            // A rebind happens only if a customer was set or order items were added.
            if (recalculationNeeded)
            {
                this.Rebind(invoice);
            }
        }

        private void OnAnyCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                // The finally block resets to the default cursor, not the one active before,
                // unlike Persist.
                Cursor.Current = Cursors.WaitCursor;

                DOAccSaleInvoice invoice = this.CurrentDataObject as DOAccSaleInvoice;
                // If the current object is not a DOAccSaleInvoice, every command is ignored.
                if (invoice != null)
                {
                    if (e.Command == ResourceUtils.CommandSave())
                    {
                        Save(); // Save business data object
                        Rebind(invoice); // Refresh from business/data layers
                    }
                    else if (e.Command == ResourceUtils.CommandPreview())
                    {
                        Save(); // Save business data object
                        Rebind(invoice); // Refresh from business/data layers

                        DOAccSaleInvoice cleanInvoice = (DOAccSaleInvoice)invoice.Copy(); // Clone to avoid altering bindings to UI
                        // Remove any empty records (empty items)
                        cleanInvoice.RemoveEmptyItems();

                        // Launches the report with the cleaned copy, so items removed by
                        // RemoveEmptyItems stay on the bound invoice.
                        DOReportSpec reportSpec = this.GetBFEnvironment(CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_AccSaleInvoice);
                        this.CommandReportLaunch(reportSpec, cleanInvoice);
                    }

                    // Payment commands
                    else if (e.Command == ResourceUtils.CommandCreate())
                    {
                        // Create transient payment that the user can cancel wthout affecting the invoice
                        DOAccSalePayment newSalePayment = this.GetBFAccounting(CurrentUserContext).CreateSalePayment(invoice);
                        // The payment is linked to the invoice and flagged as a child before
                        // editing. It joins invoice.Payments only when the dialog returns OK, so
                        // Cancel leaves the collection unchanged.
                        newSalePayment.Invoice = invoice;
                        newSalePayment.IsChildPayment = true;

                        SalePaymentForm form = new SalePaymentForm(CurrentUserContext, newSalePayment);
                        if (form.ShowDialog((IWin32Window)this) == DialogResult.OK)
                        {
                            invoice.Payments.Add(newSalePayment);
                            this.salePaymentsControl.Bind((DOBase)invoice);
                        }
                        form.Dispose();
                    }
                    else if (e.Command == ResourceUtils.CommandEdit())
                    {
                        // e.Id names the payment row; if the lookup yields no DOAccSalePayment the
                        // command does nothing.
                        DOAccSalePayment salePayment = invoice.Payments.Get(e.Id) as DOAccSalePayment;
                        if (salePayment != null)
                        {
                            salePayment.Invoice = invoice;
                            SalePaymentForm form = new SalePaymentForm(CurrentUserContext, salePayment);
                            if (form.ShowDialog((IWin32Window)this) == DialogResult.OK)
                                this.salePaymentsControl.Bind((DOBase)invoice);
                            form.Dispose();
                        }
                    }
                    else if (e.Command == ResourceUtils.CommandReceipt())
                    {
                        DOAccSalePayment salePayment = invoice.Payments.Get(e.Id) as DOAccSalePayment;
                        if (salePayment != null)
                        {
                            // The receipt report is launched through the form returned by
                            // FindForm, cast to AppFormBase.
                            DOReportSpec reportSpec = this.GetBFEnvironment(CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_AccSalePaymentReceipt);
                            (this.FindForm() as AppFormBase).CommandReportLaunch(reportSpec, (DOBase)salePayment);
                        }
                    }
                    else if (e.Command == ResourceUtils.CommandDelete())
                    {
                        DOAccSalePayment salePayment = invoice.Payments.Get(e.Id) as DOAccSalePayment;
                        if (salePayment != null && this.ShowMessageDeleteConfirm((DOBase)salePayment) == DialogResult.Yes)
                        {
                            // Removal happens only after a Yes confirmation, and the payments
                            // control is rebound so the grid drops the row.
                            invoice.Payments.Remove(salePayment.Id);
                            this.salePaymentsControl.Bind((DOBase)invoice);
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Every tab switch calls Fill with the current object; the payments control is rebound
        /// only when the Payments tab becomes selected.
        /// </summary>
        private void OnFormTabControlSelected(object sender, TabControlEventArgs e)
        {
            DOAccSaleInvoice invoice = this.CurrentDataObject as DOAccSaleInvoice;
            if (invoice != null)
            {
                this.Fill(this.CurrentDataObject);
                if (this.tabControl.SelectedTab == this.tabPagePayment)
                {
                    salePaymentsControl.Bind(invoice);
                }
            }
        }

        /// <summary>
        /// Wraps the base method so it fits the CreateFormCommandInvokedEventHandler delegate used
        /// by the customer search dialog.
        /// </summary>
        private AppFormBase OnCreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            return base.OnCreateFormCommandInvoked(sender, e);
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Releases designer components before the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the header docks at the top and the footer at the bottom, the items
        /// fill the space between, and the tabs fill panelMain. Header, payments-control,
        /// form-level and Shown events are wired here, along with tab selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTopMain = new System.Windows.Forms.Panel();
            this.saleInvoiceItems = new Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoiceItems();
            this.saleInvoiceFooter = new Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoiceFooter();
            this.saleInvoiceHeader = new Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoiceHeader();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageInvoice = new System.Windows.Forms.TabPage();
            this.tabPagePayment = new System.Windows.Forms.TabPage();
            this.panelGridPayment = new System.Windows.Forms.Panel();
            this.salePaymentsControl = new Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoicePayments();
            this.panelTopMain.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageInvoice.SuspendLayout();
            this.tabPagePayment.SuspendLayout();
            this.panelGridPayment.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(0, 699);
            this.pnlBottom.Size = new System.Drawing.Size(938, 31);
            this.pnlBottom.TabIndex = 3;
            // 
            // panelTopMain
            // 
            this.panelTopMain.Controls.Add(this.saleInvoiceItems);
            this.panelTopMain.Controls.Add(this.saleInvoiceFooter);
            this.panelTopMain.Controls.Add(this.saleInvoiceHeader);
            this.panelTopMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopMain.Location = new System.Drawing.Point(3, 3);
            this.panelTopMain.Name = "panelTopMain";
            this.panelTopMain.Padding = new System.Windows.Forms.Padding(3);
            this.panelTopMain.Size = new System.Drawing.Size(918, 610);
            this.panelTopMain.TabIndex = 0;
            // 
            // saleInvoiceItems
            // 
            this.saleInvoiceItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saleInvoiceItems.Location = new System.Drawing.Point(3, 260);
            this.saleInvoiceItems.Name = "saleInvoiceItems";
            this.saleInvoiceItems.Size = new System.Drawing.Size(912, 251);
            this.saleInvoiceItems.TabIndex = 1;
            // 
            // saleInvoiceFooter
            // 
            this.saleInvoiceFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.saleInvoiceFooter.Location = new System.Drawing.Point(3, 511);
            this.saleInvoiceFooter.Name = "saleInvoiceFooter";
            this.saleInvoiceFooter.Size = new System.Drawing.Size(912, 96);
            this.saleInvoiceFooter.TabIndex = 2;
            // 
            // saleInvoiceHeader
            // 
            this.saleInvoiceHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.saleInvoiceHeader.Location = new System.Drawing.Point(3, 3);
            this.saleInvoiceHeader.Name = "saleInvoiceHeader";
            this.saleInvoiceHeader.Size = new System.Drawing.Size(912, 257);
            this.saleInvoiceHeader.TabIndex = 0;
            this.saleInvoiceHeader.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnHeaderCommandInvoked);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tabControl);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 49);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(3);
            this.panelMain.Size = new System.Drawing.Size(938, 650);
            this.panelMain.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageInvoice);
            this.tabControl.Controls.Add(this.tabPagePayment);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(932, 644);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnFormTabControlSelected);
            // 
            // tabPageInvoice
            // 
            this.tabPageInvoice.Controls.Add(this.panelTopMain);
            this.tabPageInvoice.Location = new System.Drawing.Point(4, 24);
            this.tabPageInvoice.Name = "tabPageInvoice";
            this.tabPageInvoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInvoice.Size = new System.Drawing.Size(924, 616);
            this.tabPageInvoice.TabIndex = 0;
            this.tabPageInvoice.Text = "Items and Details";
            this.tabPageInvoice.UseVisualStyleBackColor = true;
            // 
            // tabPagePayment
            // 
            this.tabPagePayment.Controls.Add(this.panelGridPayment);
            this.tabPagePayment.Location = new System.Drawing.Point(4, 24);
            this.tabPagePayment.Name = "tabPagePayment";
            this.tabPagePayment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePayment.Size = new System.Drawing.Size(923, 608);
            this.tabPagePayment.TabIndex = 8;
            this.tabPagePayment.Text = "Payments";
            this.tabPagePayment.UseVisualStyleBackColor = true;
            // 
            // panelGridPayment
            // 
            this.panelGridPayment.Controls.Add(this.salePaymentsControl);
            this.panelGridPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGridPayment.Location = new System.Drawing.Point(3, 3);
            this.panelGridPayment.Name = "panelGridPayment";
            this.panelGridPayment.Padding = new System.Windows.Forms.Padding(3);
            this.panelGridPayment.Size = new System.Drawing.Size(917, 602);
            this.panelGridPayment.TabIndex = 0;
            // 
            // salePaymentsControl
            // 
            this.salePaymentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.salePaymentsControl.Location = new System.Drawing.Point(3, 3);
            this.salePaymentsControl.Name = "salePaymentsControl";
            this.salePaymentsControl.Size = new System.Drawing.Size(911, 596);
            this.salePaymentsControl.TabIndex = 0;
            this.salePaymentsControl.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnFooterCommandInvoked);
            // 
            // SaleInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 752);
            this.Controls.Add(this.panelMain);
            this.MinimumSize = new System.Drawing.Size(954, 790);
            this.Name = "SaleInvoiceForm";
            this.Text = "SaleInvoiceForm";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnFormCommandInvoked);
            this.Shown += new System.EventHandler(this.OnFormShown);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.panelMain, 0);
            this.panelTopMain.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageInvoice.ResumeLayout(false);
            this.tabPagePayment.ResumeLayout(false);
            this.panelGridPayment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
