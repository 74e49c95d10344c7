/*
 * Lets the user edit a sale invoice's line items, shown as a stack of SaleInvoiceItem rows in a
 * scrolling panel, with a discount box and totals in the footer. Bind rebuilds every row from the
 * invoice and adds one blank row at the bottom. Fill copies the rows and the discount back into
 * the invoice. The Add and Remove buttons first Fill, then change the invoice's item collection
 * and Bind again. The IsBinding flag keeps the enter, value and resize handlers idle while Bind
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
	public partial class SaleInvoiceItems : AppViewBase
    {
        /// <summary>
        /// Set by Bind. The buttons, Fill calls and totals all work on this object, so Bind must
        /// run before any of them.
        /// </summary>
        private DOAccSaleInvoice _currentInvoice;
        private int _padding1 = 0;
        private int _padding2 = 0;
        private int _padding3 = 0;
        public SaleInvoiceItems()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
            // Measured once, right after layout. These are the distances from the panel's right
            // edge to the Quantity and Selling price header columns, plus that column's width. The
            // resize handler uses them to keep the headers lined up with the rows.
            _padding1 = this.parentPanel.Right - this.labelQuantity.Left;
            _padding2 = this.parentPanel.Right - this.labelTax.Left;
            _padding3 = labelTax.Width;
        }

        public override void Bind (DOBase doBase)
        {
            DOAccSaleInvoice doSaleInvoice = doBase as DOAccSaleInvoice;
            if (doSaleInvoice != null)
            {
                try
                {
                    IsBinding = true;
                    _currentInvoice = doSaleInvoice;
                    // Called before the rows are rebuilt, because AddBlankItem() below adds a new
                    // blank item to the invoice's collection on every Bind.
                    _currentInvoice.RemoveEmptyItems();
                    // The rows are copied to an array before the collection is cleared. Removing a
                    // control from Controls does not dispose it, so each old row is disposed
                    // explicitly.
                    Control[] oldRows = new Control[this.parentPanel.Controls.Count];
                    this.parentPanel.Controls.CopyTo(oldRows, 0);
                    this.parentPanel.Controls.Clear();
                    foreach (Control oldRow in oldRows)
                    {
                        oldRow.Dispose();
                    }
                    foreach (DOAccSaleInvoiceItem doInvoiceItem in doSaleInvoice.InvoiceItems)
                    {
                        AddBlankItem(doInvoiceItem);
                    }
                    // Each row is inserted at child index 0 with Dock Top, and WinForms docks
                    // index 0 last. Rows added later therefore appear lower, so this blank row
                    // sits at the bottom.
                    AddBlankItem();

                    // The discount is always shown in the base currency taken from the general
                    // configuration.
                    DOConfigGeneral doGeneralConfig = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
                    this._summaryAppCurrencyTaxBox.Initialize(this.CurrentUserContext);
                    this._summaryAppCurrencyTaxBox.CurrencyId = doGeneralConfig.BaseCurrencyId;
                    this._summaryAppCurrencyTaxBox.TaxStatusEnum = doSaleInvoice.DiscountTaxStatusEnum;
                    this._summaryAppCurrencyTaxBox.TaxRate = doSaleInvoice.DiscountTaxRate;
                    this._summaryAppCurrencyTaxBox.Value = doSaleInvoice.DiscountAmount;
                    this._summaryAppCurrencyTaxBox.TaxAmount = doSaleInvoice.DiscountTaxAmount;
                    // IsBinding suppresses the row and discount ValueChanged handlers during the
                    // assignments above, so the totals are computed once here.
                    ResetIsLastItem();
                    OnValueChangedAppField();
                }

                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill (DOBase doBase)
        {
            DOAccSaleInvoice doSaleInvoice = doBase as DOAccSaleInvoice;
            if (doSaleInvoice != null)
            {
                foreach (Control control in this.parentPanel.Controls)
                {
                    SaleInvoiceItem item = control as SaleInvoiceItem;
                    if (item != null)
                    {
                        // Each row writes its values into the invoice item it was bound to.
                        item.Fill(item.CurrentInvoiceItem);
                    }
                }
                doSaleInvoice.DiscountTaxStatusEnum = this._summaryAppCurrencyTaxBox.TaxStatusEnum;
                doSaleInvoice.DiscountTaxRate = this._summaryAppCurrencyTaxBox.TaxRate;
                doSaleInvoice.DiscountAmount = this._summaryAppCurrencyTaxBox.Value;
                doSaleInvoice.DiscountTaxAmount = this._summaryAppCurrencyTaxBox.TaxAmount;
            }
        }

        private void SaleInvoice_Enter (object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                SaleInvoiceItem changedItem = sender as SaleInvoiceItem;
                if( changedItem != null )
                {
                    // Entering the bottom blank row adds another one, so there is always an empty
                    // row to type into.
                    if( changedItem.IsLastItem )
                    {
                        AddBlankItem();
                    }
                }
                ResetIsLastItem();
            }
        }

        private void SaleInvoice_ValueChanged (object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                OnValueChangedAppField();
            }
        }

        private void parentPanel_OnResize (object sender, EventArgs e)
        {
            if(IsBinding == false)
            {
                int padding4 = 0;
                if (parentPanel.VerticalScroll.Visible)
                {
                    // Extra width for the vertical scrollbar. Worked example: the panel's right
                    // edge is 770 (20 + 750) and Quantity starts at 512, so _padding1 is 258.
                    // Without a scrollbar the label goes back to 512; with one it goes to 496.
                    padding4 = 16;
                }

                this.labelQuantity.Location = new Point( parentPanel.Right - _padding1 - padding4, this.labelQuantity.Location.Y);
                this.labelTax.Location = new Point( parentPanel.Right - _padding2 - padding4, this.labelTax.Location.Y);
                // With a scrollbar, the Selling price column widens from 170 to 186.
                this.labelTax.Width = _padding3 + padding4;
            }
        }

        private void SaleInvoiceItem_CommandInvoked (object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void buttonRemove_Click (object sender, EventArgs e)
        {
            bool hasUpdate = false;
            // Fill runs first so that values typed into rows survive the Bind that follows.
            Fill(_currentInvoice);
            foreach (Control control in this.parentPanel.Controls)
            {
                SaleInvoiceItem item = control as SaleInvoiceItem;
                if (item != null && item.IsSelected)
                {
                    // Items are removed from the invoice by Id. The panel itself is rebuilt
                    // afterwards by Bind, not edited here.
                    _currentInvoice.InvoiceItems.Remove(item.CurrentInvoiceItem.Id);
                    hasUpdate = true;
                }
            }

            if (hasUpdate)
            {
                this.Bind(_currentInvoice);
            }
        }

        private void buttonAdd_Click (object sender, EventArgs e)
        {
            bool hasUpdate = false;

            Fill(_currentInvoice);
            BFAccounting bfAccounting = this.GetBFAccounting(CurrentUserContext);
            // Offers this customer's sale orders in a search dialog. The orders the user picks are
            // turned into invoice items by CreateSaleInvoiceItems.
            DOBaseCollection doBaseCollection = bfAccounting.SearchSaleOrders(_currentInvoice.CustomerId);
            using (GeneralSearchDialog _generalSearchDialog = new GeneralSearchDialog(CurrentUserContext, null, LocalizedStrings.SearchSaleOrder, doBaseCollection))
            {
                // If the dialog is cancelled or nothing is selected, the invoice is left unchanged
                // and no Bind happens.
                if (_generalSearchDialog.ShowDialog(this) == DialogResult.OK && _generalSearchDialog.SelectedIds.Length > 0)
                {
                    DOBaseCollection saleOrders = bfAccounting.CreateSaleInvoiceItems(_currentInvoice, doBaseCollection.Get(_generalSearchDialog.SelectedIds));
                    _currentInvoice.InvoiceItems.Add(saleOrders);
                    hasUpdate = true;
                }
            }

            if (hasUpdate)
            {
                this.Bind(_currentInvoice);
            }
        }

        private void AddBlankItem ()
        {
            // The new item is added to the invoice as well as to the panel, so Fill and the total
            // calculation include it.
            DOAccSaleInvoiceItem doInvoiceItem = this.GetBFAccounting(CurrentUserContext).CreateSaleInvoiceItem(_currentInvoice, null);
            _currentInvoice.InvoiceItems.Add(doInvoiceItem);
            AddBlankItem(doInvoiceItem);
        }

        private void AddBlankItem (DOAccSaleInvoiceItem doInvoiceItem)
        {
            SaleInvoiceItem saleItem = new SaleInvoiceItem();
            saleItem.Initialize(this.CurrentUserContext);
            saleItem.Enter += SaleInvoice_Enter;
            saleItem.ValueChanged += SaleInvoice_ValueChanged;
            saleItem.CommandInvoked += SaleInvoiceItem_CommandInvoked;
            saleItem.Dock = DockStyle.Top;
            saleItem.Bind(doInvoiceItem);
            this.parentPanel.Controls.Add(saleItem);
            // Moving the row to index 0 places it at the bottom of the docked stack.
            this.parentPanel.Controls.SetChildIndex(saleItem, 0);
        }

        private void ResetIsLastItem ()
        {
            for (int i = 0; i < this.parentPanel.Controls.Count; i++)
            {
                SaleInvoiceItem item = this.parentPanel.Controls[i] as SaleInvoiceItem;
                if (item != null)
                {
                    // Only the control at index 0, the bottom row, is marked as last.
                    item.IsLastItem = (i == 0);
                }
            }
        }

        private void OnValueChangedAppField ()
        {
            // Fill runs before the calculation so the totals match what is on screen. The two
            // captions show the total including tax (in the base currency) and the tax total.
            this.Fill(_currentInvoice);
            this.GetBFAccounting(CurrentUserContext).CalculateSaleInvoiceTotal(_currentInvoice);
            DOConfigGeneral doGeneralConfig = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
            this.appLabel4.Caption = String.Format(LocalizedStrings.LabelTotalIncl, doGeneralConfig.BaseCurrency.DisplayString, _currentInvoice.ItemTotalInclAmount);
            this.labelTotal.Caption = String.Format(LocalizedStrings.LabelTotalTax, _currentInvoice.ItemTotalTaxAmount);
        }

        private void SummaryAppCurrencyTaxBox_OnValueChanged (object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                OnValueChangedAppField();
            }
        }
    }
}
