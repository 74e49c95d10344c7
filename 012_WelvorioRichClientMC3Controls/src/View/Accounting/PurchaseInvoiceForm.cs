/*
 * Edits a purchase invoice in a form made of a header view and an items view, with a save button
 * on the tool strip. When first shown, it makes sure the invoice has a supplier, closing with
 * Cancel if none is chosen, and may then turn that supplier's purchase orders into invoice lines.
 * Commands from the header, the items view and the form all reach one handler, which saves and
 * rebinds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Edits a supplier's purchase invoice: its header and its lines (PurchaseInvoiceHeader,
    /// PurchaseInvoiceItems), saved through BFAccounting.SavePurchaseInvoice. A new invoice with no
    /// supplier first asks for one; a supplier's purchase orders can then be added as lines, unless
    /// the opener suppresses that prompt.
    /// </summary>
    public class PurchaseInvoiceForm : AppEditibleFormBase
    {
        private const string CommandSave = "PurchaseInvoiceSave";

        private Panel pnlMain;
        private PurchaseInvoiceHeader purchaseInvoiceHeader;
        private PurchaseInvoiceItems purchaseInvoiceItems;
        /// <summary>
        /// Read only in OnFormShown; true skips the purchase-order prompt, but an invoice without a
        /// supplier is still asked for one.
        /// </summary>
        private readonly bool suppressOrderPrompt;

        public PurchaseInvoiceForm(ApplicationUserContext userContext, DOAccPurchaseInvoice invoice, bool suppressOrderPrompt) : base(userContext, invoice)
        {
            this.suppressOrderPrompt = suppressOrderPrompt;
            InitializeComponent();
            AddToolItem(mainTool.Items, ClientImages.IconSave, null, CommandSave, CommandSave);
            InitializeComponentApp();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor current = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                GetBFAccounting(CurrentUserContext).SavePurchaseInvoice((DOAccPurchaseInvoice)originalDataObject, (DOAccPurchaseInvoice)currentDataObject);
            }
            catch
            {
                // A failed save clears the dialog result so a modal form is not closed with a
                // stale result; the rethrow leaves the error to the caller.
                DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                Cursor.Current = current;
            }
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            bool recalculationNeeded = false;
            BFAccounting bfAccounting = GetBFAccounting(CurrentUserContext);
            DOAccPurchaseInvoice invoice = (DOAccPurchaseInvoice)CurrentDataObject;

            if (invoice.SupplierId == Guid.Empty)
            {
                ContactSearchDialog searchDialog = new ContactSearchDialog(CurrentUserContext, ContactType.Supplier, ContactType.Supplier);
                searchDialog.CanAddContact = true;
                searchDialog.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(OnCreateFormCommandInvoked);
                if (searchDialog.ShowDialog(this) == DialogResult.OK && searchDialog.SelectedCustomerIds.Length > 0)
                {
                    // Only the first selected id is used, even if several are returned.
                    DOContactBase supplier = GetBFCompany(CurrentUserContext).SelectContactBase(searchDialog.SelectedCustomerIds[0], false);
                    bfAccounting.PopulatePurchaseInvoiceSupplier(invoice, supplier);
                    recalculationNeeded = true;
                }
                // Checked again after the dialog, whatever it returned, so a cancelled search, an
                // empty selection or a populate call that leaves no supplier all close the form as
                // Cancel before any order lookup.
                if (invoice.SupplierId == Guid.Empty)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }

            if (!suppressOrderPrompt)
            {
                DOBaseCollection orders = bfAccounting.SearchPurchaseOrders(invoice.SupplierId);
                if (orders.Count > 0)
                {
                    GeneralSearchDialog orderSearch = new GeneralSearchDialog(CurrentUserContext, (DOBase)null, "Purchase Orders", orders);
                    if (orderSearch.ShowDialog(this) == DialogResult.OK && orderSearch.SelectedIds.Length > 0)
                    {
                        // All chosen orders become lines in one call, appended after any existing
                        // items.
                        invoice.InvoiceItems.Add(bfAccounting.CreatePurchaseInvoiceItems(invoice, orders.Get(orderSearch.SelectedIds)));
                        recalculationNeeded = true;
                    }
                }
            }

            // The controls are rebound only if a supplier or lines were added, so a plain open
            // keeps its first binding.
            if (recalculationNeeded)
            {
                Rebind(invoice);
            }
        }

        private void OnAnyCommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command == CommandSave)
            {
                // If Save throws, the rebind does not run; otherwise the controls show
                // CurrentDataObject as it stands after saving.
                Save();
                Rebind(CurrentDataObject);
            }
        }

        /// <summary>
        /// The items view is added before the header, so the header has the higher index and docks
        /// to the top first, leaving the rest to the items view's Fill; pnlMain is moved to index
        /// 0, ahead of pnlBottom, so it fills only the space pnlBottom leaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.purchaseInvoiceHeader = new PurchaseInvoiceHeader();
            this.purchaseInvoiceItems = new PurchaseInvoiceItems();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.purchaseInvoiceItems);
            this.pnlMain.Controls.Add(this.purchaseInvoiceHeader);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(3);
            // 
            // purchaseInvoiceHeader
            // 
            this.purchaseInvoiceHeader.Dock = DockStyle.Top;
            this.purchaseInvoiceHeader.Name = "purchaseInvoiceHeader";
            this.purchaseInvoiceHeader.Size = new Size(800, 160);
            this.purchaseInvoiceHeader.TabIndex = 0;
            this.purchaseInvoiceHeader.CommandInvoked += new CommandInvokedEventHandler(this.OnAnyCommandInvoked);
            // 
            // purchaseInvoiceItems
            // 
            this.purchaseInvoiceItems.Dock = DockStyle.Fill;
            this.purchaseInvoiceItems.Name = "purchaseInvoiceItems";
            this.purchaseInvoiceItems.TabIndex = 1;
            this.purchaseInvoiceItems.CommandInvoked += new CommandInvokedEventHandler(this.OnAnyCommandInvoked);
            // 
            // PurchaseInvoiceForm
            // 
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.pnlMain);
            this.Name = "PurchaseInvoiceForm";
            this.Text = "Purchase Invoice";
            this.CommandInvoked += new CommandInvokedEventHandler(this.OnAnyCommandInvoked);
            this.Shown += new EventHandler(this.OnFormShown);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
