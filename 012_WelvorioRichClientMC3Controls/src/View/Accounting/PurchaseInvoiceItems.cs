/*
 * Edits the line items of a purchase invoice as a vertical stack of PurchaseInvoiceItem row
 * controls, with column captions above the stack and totals below it. Bind matches the row
 * controls against the invoice's items by Id: it removes rows whose item is gone, adds rows for
 * new items, then appends a blank item and row, marks the bottom row as last and recomputes
 * totals. Row events drive further work: entering the bottom row adds another blank row, and any
 * value change recomputes totals. The Add and Remove buttons first Fill the invoice from the rows,
 * then change its item collection and Bind again. IsBinding, set during Bind, makes the event
 * handlers do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    public class PurchaseInvoiceItems : AppViewBase
    {
        #region Fields
        private AppGroupBox pInvoiceItemsGroupBox;
        private Panel pInvoiceItemsPanel;
        private AppLabel pNoteLabel;
        private AppLabel pFooterTotalLabel;
        private AppLabel pTotalExclTaxLabel;
        private AppLabel pTaxLabel;
        private AppLabel pQuantityLabel;
        private Panel pHeaderPanel;
        private Panel pFooterPanel;
        private AppLabel pFooterTotalAmountLabel;
        private AppLabel pFooterTaxAmountLabel;
        private AppButton pButton;
        private AppButton pRemoveButton;
        private AppLabel pFlexRefLabel;
        private AppLabel pPriceLabel;
        private AppLabel pFlexCodeLabel;
        private Panel pListPanel;
        private AppLabel pItemCodeLabel;
        private AppLabel pTotalAmountLabel;
        private System.ComponentModel.IContainer components;
        private DOAccPurchaseInvoice pInvoice;
        /// <summary>
        /// Distances from the items panel's right edge to the Quantity and Tax captions, plus the
        /// Tax caption's designer width. OnHeaderPanelResize uses them to keep these captions
        /// aligned with the rows.
        /// </summary>
        private int pQuantityOffset;
        private int pTaxOffset;
        private int pTaxWidth;
        #endregion

        #region Constructors
        public PurchaseInvoiceItems()
        {
            InitializeComponent();

            // Remember the position and width of the right-aligned header columns
            this.QuantityOffset = this.pInvoiceItemsPanel.Right - this.pQuantityLabel.Left;
            // With the designer layout, the items panel's Right is 20 + 995 = 1015. That gives a
            // QuantityOffset of 1015 - 767 = 248, a TaxOffset of 1015 - 911 = 104 and a TaxWidth
            // of 82. These values must be captured after InitializeComponent and before any
            // resize.
            this.TaxOffset = this.pInvoiceItemsPanel.Right - this.pTaxLabel.Left;
            this.TaxWidth = this.pTaxLabel.Width;
        }
        #endregion

        #region Base methods
        /// <summary>
        /// The overridden Dispose method which disposes
        /// any unmanaged resources.
        /// </summary>
        /// <param name="disposing">A boolean value that indicated
        /// whether to dispose of the unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            //If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            //Call the base class implementation.
            base.Dispose(disposing);
        }
        #endregion


        #region Component Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.pInvoiceItemsGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.pHeaderPanel = new System.Windows.Forms.Panel();
            this.pNoteLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pQuantityLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pPriceLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pTotalExclTaxLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pFlexRefLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pFlexCodeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pItemCodeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pTaxLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pFooterPanel = new System.Windows.Forms.Panel();
            this.pButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pRemoveButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pFooterTotalLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pFooterTaxAmountLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pFooterTotalAmountLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pInvoiceItemsPanel = new System.Windows.Forms.Panel();
            this.pListPanel = new System.Windows.Forms.Panel();
            this.pTotalAmountLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pInvoiceItemsGroupBox.SuspendLayout();
            this.pHeaderPanel.SuspendLayout();
            this.pFooterPanel.SuspendLayout();
            this.pListPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pInvoiceItemsGroupBox
            // 
            this.pInvoiceItemsGroupBox.Controls.Add(this.pHeaderPanel);
            this.pInvoiceItemsGroupBox.Controls.Add(this.pFooterPanel);
            this.pInvoiceItemsGroupBox.Controls.Add(this.pInvoiceItemsPanel);
            this.pInvoiceItemsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pInvoiceItemsGroupBox.Location = new System.Drawing.Point(0, 0);
            this.pInvoiceItemsGroupBox.Name = "pInvoiceItemsGroupBox";
            this.pInvoiceItemsGroupBox.Size = new System.Drawing.Size(1035, 171);
            this.pInvoiceItemsGroupBox.TabIndex = 0;
            this.pInvoiceItemsGroupBox.TabStop = false;
            this.pInvoiceItemsGroupBox.Text = "Purchase Invoice Items";
            // 
            // pHeaderPanel
            // 
            this.pHeaderPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pHeaderPanel.BackColor = System.Drawing.Color.White;
            this.pHeaderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pHeaderPanel.Controls.Add(this.pNoteLabel);
            this.pHeaderPanel.Controls.Add(this.pTotalAmountLabel);
            this.pHeaderPanel.Controls.Add(this.pQuantityLabel);
            this.pHeaderPanel.Controls.Add(this.pPriceLabel);
            this.pHeaderPanel.Controls.Add(this.pTotalExclTaxLabel);
            this.pHeaderPanel.Controls.Add(this.pFlexRefLabel);
            this.pHeaderPanel.Controls.Add(this.pFlexCodeLabel);
            this.pHeaderPanel.Controls.Add(this.pItemCodeLabel);
            this.pHeaderPanel.Controls.Add(this.pTaxLabel);
            this.pHeaderPanel.Location = new System.Drawing.Point(20, 28);
            this.pHeaderPanel.Name = "pHeaderPanel";
            this.pHeaderPanel.Size = new System.Drawing.Size(995, 22);
            this.pHeaderPanel.TabIndex = 10;
            // 
            // pNoteLabel
            // 
            this.pNoteLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pNoteLabel.Caption = "Description";
            this.pNoteLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNoteLabel.Location = new System.Drawing.Point(476, 0);
            this.pNoteLabel.Name = "pNoteLabel";
            this.pNoteLabel.Size = new System.Drawing.Size(291, 20);
            this.pNoteLabel.TabIndex = 9;
            this.pNoteLabel.TabStop = false;
            // 
            // pQuantityLabel
            // 
            this.pQuantityLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pQuantityLabel.Caption = "Qtty";
            this.pQuantityLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pQuantityLabel.Location = new System.Drawing.Point(767, 0);
            this.pQuantityLabel.Name = "pQuantityLabel";
            this.pQuantityLabel.Size = new System.Drawing.Size(44, 20);
            this.pQuantityLabel.TabIndex = 3;
            this.pQuantityLabel.TabStop = false;
            // 
            // pPriceLabel
            // 
            this.pPriceLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pPriceLabel.Caption = "Price";
            this.pPriceLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pPriceLabel.Location = new System.Drawing.Point(811, 0);
            this.pPriceLabel.Name = "pPriceLabel";
            this.pPriceLabel.Size = new System.Drawing.Size(100, 20);
            this.pPriceLabel.TabIndex = 7;
            this.pPriceLabel.TabStop = false;
            // 
            // pTotalExclTaxLabel
            // 
            this.pTotalExclTaxLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTotalExclTaxLabel.Caption = "Excl. Tax";
            this.pTotalExclTaxLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTotalExclTaxLabel.Location = new System.Drawing.Point(276, 0);
            this.pTotalExclTaxLabel.Name = "pTotalExclTaxLabel";
            this.pTotalExclTaxLabel.Size = new System.Drawing.Size(100, 20);
            this.pTotalExclTaxLabel.TabIndex = 8;
            this.pTotalExclTaxLabel.TabStop = false;
            // 
            // pFlexRefLabel
            // 
            this.pFlexRefLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFlexRefLabel.Caption = "Account Code";
            this.pFlexRefLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pFlexRefLabel.Location = new System.Drawing.Point(216, 0);
            this.pFlexRefLabel.Name = "pFlexRefLabel";
            this.pFlexRefLabel.Size = new System.Drawing.Size(60, 20);
            this.pFlexRefLabel.TabIndex = 2;
            this.pFlexRefLabel.TabStop = false;
            // 
            // pFlexCodeLabel
            // 
            this.pFlexCodeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFlexCodeLabel.Caption = "Flex Code";
            this.pFlexCodeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pFlexCodeLabel.Location = new System.Drawing.Point(30, 0);
            this.pFlexCodeLabel.Name = "pFlexCodeLabel";
            this.pFlexCodeLabel.Size = new System.Drawing.Size(186, 20);
            this.pFlexCodeLabel.TabIndex = 1;
            this.pFlexCodeLabel.TabStop = false;
            // 
            // pItemCodeLabel
            // 
            this.pItemCodeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pItemCodeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pItemCodeLabel.Location = new System.Drawing.Point(0, 0);
            this.pItemCodeLabel.Name = "pItemCodeLabel";
            this.pItemCodeLabel.Size = new System.Drawing.Size(30, 20);
            this.pItemCodeLabel.TabIndex = 0;
            this.pItemCodeLabel.TabStop = false;
            // 
            // pTaxLabel
            // 
            this.pTaxLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTaxLabel.Caption = "Tax";
            this.pTaxLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pTaxLabel.Location = new System.Drawing.Point(911, 0);
            this.pTaxLabel.Name = "pTaxLabel";
            this.pTaxLabel.Size = new System.Drawing.Size(82, 20);
            this.pTaxLabel.TabIndex = 4;
            this.pTaxLabel.TabStop = false;
            // 
            // pFooterPanel
            // 
            this.pFooterPanel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pFooterPanel.AutoScroll = true;
            this.pFooterPanel.BackColor = System.Drawing.Color.White;
            this.pFooterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pFooterPanel.Controls.Add(this.pButton);
            this.pFooterPanel.Controls.Add(this.pRemoveButton);
            this.pFooterPanel.Controls.Add(this.pFooterTotalLabel);
            this.pFooterPanel.Controls.Add(this.pFooterTaxAmountLabel);
            this.pFooterPanel.Controls.Add(this.pFooterTotalAmountLabel);
            this.pFooterPanel.Location = new System.Drawing.Point(20, 140);
            this.pFooterPanel.Name = "pFooterPanel";
            this.pFooterPanel.Size = new System.Drawing.Size(995, 30);
            this.pFooterPanel.TabIndex = 6;
            // 
            // pButton
            // 
            this.pButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.pButton.Caption = "Add";
            this.pButton.Location = new System.Drawing.Point(89, 3);
            this.pButton.Name = "pButton";
            this.pButton.Size = new System.Drawing.Size(100, 22);
            this.pButton.TabIndex = 1;
            this.pButton.Click += new System.EventHandler(this.OnAddButtonClicked);
            // 
            // pRemoveButton
            // 
            this.pRemoveButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.pRemoveButton.Caption = "Remove";
            this.pRemoveButton.Location = new System.Drawing.Point(3, 3);
            this.pRemoveButton.Name = "pRemoveButton";
            this.pRemoveButton.Size = new System.Drawing.Size(80, 22);
            this.pRemoveButton.TabIndex = 0;
            this.pRemoveButton.Click += new System.EventHandler(this.OnRemoveButtonClicked);
            // 
            // pFooterTotalLabel
            // 
            this.pFooterTotalLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pFooterTotalLabel.Caption = "Total:";
            this.pFooterTotalLabel.Location = new System.Drawing.Point(758, 3);
            this.pFooterTotalLabel.Name = "pFooterTotalLabel";
            this.pFooterTotalLabel.Size = new System.Drawing.Size(40, 22);
            this.pFooterTotalLabel.TabIndex = 2;
            this.pFooterTotalLabel.TabStop = false;
            // 
            // pFooterTaxAmountLabel
            // 
            this.pFooterTaxAmountLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pFooterTaxAmountLabel.Location = new System.Drawing.Point(910, 3);
            this.pFooterTaxAmountLabel.Name = "pFooterTaxAmountLabel";
            this.pFooterTaxAmountLabel.Size = new System.Drawing.Size(80, 22);
            this.pFooterTaxAmountLabel.TabIndex = 4;
            this.pFooterTaxAmountLabel.TabStop = false;
            // 
            // pFooterTotalAmountLabel
            // 
            this.pFooterTotalAmountLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pFooterTotalAmountLabel.Location = new System.Drawing.Point(804, 3);
            this.pFooterTotalAmountLabel.Name = "pFooterTotalAmountLabel";
            this.pFooterTotalAmountLabel.Size = new System.Drawing.Size(100, 22);
            this.pFooterTotalAmountLabel.TabIndex = 3;
            this.pFooterTotalAmountLabel.TabStop = false;
            // 
            // pInvoiceItemsPanel
            // 
            this.pInvoiceItemsPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.pInvoiceItemsPanel.AutoScroll = true;
            this.pInvoiceItemsPanel.BackColor = System.Drawing.Color.White;
            this.pInvoiceItemsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pInvoiceItemsPanel.Location = new System.Drawing.Point(20, 49);
            this.pInvoiceItemsPanel.Name = "pInvoiceItemsPanel";
            this.pInvoiceItemsPanel.Size = new System.Drawing.Size(995, 92);
            this.pInvoiceItemsPanel.TabIndex = 5;
            this.pInvoiceItemsPanel.Resize += new System.EventHandler(this.OnHeaderPanelResize);
            // 
            // pListPanel
            // 
            this.pListPanel.Controls.Add(this.pInvoiceItemsGroupBox);
            this.pListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pListPanel.Location = new System.Drawing.Point(0, 0);
            this.pListPanel.Name = "pListPanel";
            this.pListPanel.Size = new System.Drawing.Size(1035, 171);
            this.pListPanel.TabIndex = 0;
            // 
            // pTotalAmountLabel
            // 
            this.pTotalAmountLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pTotalAmountLabel.Caption = "Total";
            this.pTotalAmountLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.pTotalAmountLabel.Location = new System.Drawing.Point(376, 0);
            this.pTotalAmountLabel.Name = "pTotalAmountLabel";
            this.pTotalAmountLabel.Size = new System.Drawing.Size(100, 20);
            this.pTotalAmountLabel.TabIndex = 10;
            this.pTotalAmountLabel.TabStop = false;
            // 
            // PurchaseInvoiceItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pListPanel);
            this.Name = "PurchaseInvoiceItems";
            this.Size = new System.Drawing.Size(1035, 171);
            this.pInvoiceItemsGroupBox.ResumeLayout(false);
            this.pHeaderPanel.ResumeLayout(false);
            this.pFooterPanel.ResumeLayout(false);
            this.pListPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region Properties
        /// <summary>
        /// Holds the invoice from the last Bind. The button handlers and CalculateTotal operate on
        /// it, so Bind has to run before they are used.
        /// </summary>
        private DOAccPurchaseInvoice Invoice
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return pInvoice;}
            [System.Diagnostics.DebuggerStepThrough]
            set {pInvoice = value;}
        }

        private int QuantityOffset
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return pQuantityOffset;}
            [System.Diagnostics.DebuggerStepThrough]
            set {pQuantityOffset = value;}
        }

        private int TaxOffset
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return pTaxOffset;}
            [System.Diagnostics.DebuggerStepThrough]
            set {pTaxOffset = value;}
        }

        private int TaxWidth
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return pTaxWidth;}
            [System.Diagnostics.DebuggerStepThrough]
            set {pTaxWidth = value;}
        }
        #endregion


        #region Public methods
        public override void Bind(DOBase doBase)
        {
            try
            {
                // The outer finally restores the default cursor on every path, including when the
                // argument is not an invoice.
                Cursor.Current = Cursors.WaitCursor;
                DOAccPurchaseInvoice invoice = doBase as DOAccPurchaseInvoice;
                if(invoice != null)
                {
                    try
                    {
                        this.IsBinding = true;
                        // SuspendDraw and the matching ResumeDraw in the finally block bracket all
                        // row changes, so the panel is redrawn once rather than once per added or
                        // removed row.
                        this.SuspendDraw();

                        this.Invoice = invoice;

                        // get rid of empty items because after deleting a supplier you end up with an item that
                        //  cannot be displayed and exceptsions are thrown, e.g. in the supplier dropdown
                        invoice.RemoveEmptyItems();

                        // remove controls that are in the panel, but are not in the data item anymore
                        for(int i = this.pInvoiceItemsPanel.Controls.Count -1; i >= 0; i--)
                        {
                            PurchaseInvoiceItem itCon = (PurchaseInvoiceItem)this.pInvoiceItemsPanel.Controls[i];
                            // A null result means the row's item no longer exists in the invoice,
                            // for example after OnRemoveButtonClicked removed it by Id.
                            if(invoice.InvoiceItems.Get(itCon.CurrentInvoiceItem.Id) == null)
                                this.pInvoiceItemsPanel.Controls.RemoveAt(i);
                        }

                        // add controls that are missing in the panel
                        foreach(DOAccPurchaseInvoiceItem item in invoice.InvoiceItems)
                        {
                            // Rows are matched to items by Id only. An item that already has a row
                            // keeps its existing control, and this Bind does not rebind that row.
                            bool shouldAdd = true;
                            foreach(PurchaseInvoiceItem itCon in this.pInvoiceItemsPanel.Controls)
                            {
                                if(itCon.CurrentInvoiceItem.Id == item.Id)
                                    shouldAdd = false;
                            }

                            // add user control 
                            if(shouldAdd)
                                this.AddInvoiceItem(item);
                        }

                        // set up empty line with additional new item
                        this.AddDefaultInvoiceItem();

                        // assign first/last indicators
                        this.ResetItemState();

                        // calculate totals footer
                        this.CalculateTotal();
                    }
                    finally
                    {
                        this.IsBinding = false;
                        this.ResumeDraw();
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOAccPurchaseInvoice invoice = doBase as DOAccPurchaseInvoice;
            if(invoice != null)
            {
                // Each row writes its edits into the item it was bound with. Controls that are not
                // rows are skipped.
                foreach(Control ctrl in this.pInvoiceItemsPanel.Controls)
                {
                    PurchaseInvoiceItem itemCtrl = ctrl as PurchaseInvoiceItem;
                    if(itemCtrl != null)
                        itemCtrl.Fill(itemCtrl.CurrentInvoiceItem);
                }
            }
        }
        #endregion


        #region Event handling
        private void OnItemEnter(object sender, EventArgs e)
        {
            if(!this.IsBinding)
            {
                PurchaseInvoiceItem itemCtrl = sender as PurchaseInvoiceItem;
                // Entering the bottom row appends another blank row, so the user always has an
                // empty row below the one being edited. ResetItemState then moves the last-row
                // flag to the new row.
                if(itemCtrl != null && itemCtrl.IsLastItem)
                {
                    this.AddDefaultInvoiceItem();
                }

                this.ResetItemState();
            }
        }

        private void OnItemValueChanged(object sender, EventArgs e)
        {
            // CalculateTotal calls Fill first, so the totals reflect the current text in every row
            // and not only the row that changed.
            if(!this.IsBinding)
                this.CalculateTotal();
        }

        private void OnHeaderPanelResize(object sender, EventArgs e)
        {
            if(!this.IsBinding)
            {
                // When the items panel shows a vertical scrollbar, the rows lose 16 px on the
                // right. The Quantity and Tax captions shift left by that amount and the Tax
                // caption widens by it. Example: with Right 1015, Quantity moves to 1015 - 248 -
                // 16 = 751, and Tax becomes 82 + 16 = 98 wide.
                int scrollbarWidth = 0;
                if(this.pInvoiceItemsPanel.VerticalScroll.Visible)
                    scrollbarWidth = 16;

                this.pQuantityLabel.Location = new System.Drawing.Point(this.pInvoiceItemsPanel.Right - this.QuantityOffset - scrollbarWidth, pQuantityLabel.Location.Y);
                this.pTaxLabel.Location = new System.Drawing.Point(this.pInvoiceItemsPanel.Right - this.TaxOffset - scrollbarWidth, pTaxLabel.Location.Y);
                this.pTaxLabel.Width = this.TaxWidth + scrollbarWidth;
            }
        }

        private void OnItemCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            this.OnCommandInvoked(sender, e);
        }

        private void OnRemoveButtonClicked(object sender, EventArgs e)
        {
            bool removed = false;
            // Fill runs first so that edits in rows that are not selected are saved in the invoice
            // before Bind rebuilds the list.
            this.Fill(this.Invoice);
            //loop through all items, check whether selected and then delete from list 
            foreach(Control ctrl in this.pInvoiceItemsPanel.Controls)
            {
                PurchaseInvoiceItem itemCtrl = ctrl as PurchaseInvoiceItem;
                if((itemCtrl != null) && (itemCtrl.IsSelected))
                {
                    //Remove Item
                    this.Invoice.InvoiceItems.Remove(itemCtrl.CurrentInvoiceItem.Id);
                    removed = true;
                }
            }
            if(removed)
                this.Bind(this.Invoice);
        }

        private void OnAddButtonClicked(object sender, EventArgs e)
        {
            // Fill from ui
            this.Fill(this.Invoice);

            // Show search form
            PurchaseOrderSearchDialog form = new PurchaseOrderSearchDialog(this.CurrentUserContext, this.Invoice);
            // Items are created only when the dialog returns OK with at least one selected
            // purchase order. Cancelling leaves the invoice as Fill left it, with no Bind.
            if(form.ShowDialog(this) == DialogResult.OK
                && form.SelectedPurchaseOrders.Count > 0)
            {
                // Create invoice items based on selected purchaseorders
                DOBaseCollection invoiceItems = this.GetBFAccounting(this.CurrentUserContext).CreatePurchaseInvoiceItems(this.Invoice, form.SelectedPurchaseOrders);

                // add to invoice
                this.Invoice.InvoiceItems.Add(invoiceItems);

                // Bind adds rows only for the newly added items, because existing items are
                // matched by Id and keep their rows.
                Bind(this.Invoice);
            }
        }
        #endregion


        #region Private methods
        private void AddDefaultInvoiceItem()
        {
            try
            {
                this.SuspendDraw();

                // The item is added to the invoice before its row is created, so the row's Id is
                // found in InvoiceItems on the next Bind.
                DOAccPurchaseInvoiceItem item = this.GetBFAccounting(this.CurrentUserContext).CreatePurchaseInvoiceItem(this.Invoice, null);
                this.Invoice.InvoiceItems.Add(item);

                this.AddInvoiceItem(item);
            }
            finally
            {
                this.ResumeDraw();
            }
        }

        private void AddInvoiceItem(DOAccPurchaseInvoiceItem item)
        {
            PurchaseInvoiceItem invoiceItemCtrl = new PurchaseInvoiceItem();
            // The row is initialised with the user context and subscribed to the three handlers
            // before it is bound and shown.
            invoiceItemCtrl.Initialize(this.CurrentUserContext);
            invoiceItemCtrl.Enter += new EventHandler(this.OnItemEnter);
            invoiceItemCtrl.ValueChanged += new EventHandler(this.OnItemValueChanged);
            invoiceItemCtrl.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnItemCommandInvoked);
            invoiceItemCtrl.Dock = DockStyle.Top;
            invoiceItemCtrl.Bind(item);
            this.pInvoiceItemsPanel.Controls.Add(invoiceItemCtrl);
            // With DockStyle.Top, WinForms docks the highest child index first, so placing each
            // new row at index 0 puts it at the bottom. Rows therefore appear in the order they
            // were added.
            this.pInvoiceItemsPanel.Controls.SetChildIndex(invoiceItemCtrl, 0);		// reverse docking order, so it will render properly
        }

        private void ResetItemState()
        {
            for(int i = 0; i < this.pInvoiceItemsPanel.Controls.Count; i++)
            {
                // Because of the index-0 insertion in AddInvoiceItem, index 0 is the bottom row.
                // Only that row gets IsLastItem = true, and every other row is reset to false.
                PurchaseInvoiceItem itemCtrl = this.pInvoiceItemsPanel.Controls[i] as PurchaseInvoiceItem;
                if(itemCtrl != null)
                    itemCtrl.IsLastItem = (i == 0);
            }
        }

        private void CalculateTotal()
        {
            // Totals are computed by the accounting facade from the invoice's items, after Fill
            // has copied the row values into the invoice.
            this.Fill(this.Invoice);
            this.GetBFAccounting(this.CurrentUserContext).CalculatePurchaseInvoiceTotal(this.Invoice);

            DOConfigGeneral general = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

            // Update info
            this.pFooterTotalAmountLabel.Caption = string.Format("{0} {1:N2}", general.BaseCurrency.DisplayString, this.Invoice.ItemTotalInclAmount);
            // The N2 format always shows two decimals with group separators. For example, a
            // currency display string of "EUR" and an incl. amount of 1234.5 gives "EUR 1,234.50"
            // under an en-US culture, while the tax label shows the number alone.
            this.pFooterTaxAmountLabel.Caption = string.Format("{0:N2}", this.Invoice.ItemTotalTaxAmount);
        }
        #endregion
    }
}
