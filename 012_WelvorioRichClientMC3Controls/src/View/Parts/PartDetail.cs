/*
 * Edits an existing DOPart in a two-panel view: Bind loads the dealership, supplier, category and
 * tax-status lists from the business facades and copies the part's values into the controls, and
 * Fill writes the controls back into a part object. The bound part is kept in DOPart, and the
 * IsBinding flag is shared with the event handlers, which ignore events raised while Bind runs or
 * before any part is bound. The supplier and category add-new choices and the stocktake button
 * first Fill the bound part and then raise a command for the host, so edits made so far travel
 * with it. Two read-only labels summarise the last stocktake and the quantity held, and they are
 * recomputed whenever the non-diminishing flag changes.
 */
using System;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    /// <summary>
    /// A control for editing data for an existing <c>DOPart</c> instance.
    /// </summary>
    public class PartDetail : AppViewBase
    {
        private AppGroupBox gpbPartDetails;
        private Panel pnlPartDetail;
        private Panel pnlPartDetail2;
        private AppGroupBox gpbInventory;
        private AppComboBox supplierCombo;
        private AppComboBox categoryCombo;
        private AppComboBox dealershipCombo;
        private AppTextBox descriptionTextBox;
        private AppTextBox referenceTextBox;
        private AppTextBox nameTextBox;
        private AppDecimalBox purchaseAmountDecimalBox;
        private AppComboBox cmbPurchaseTaxStatus;
        private AppDecimalBox saleAmountDecimalBox;
        private AppComboBox cmbSaleTaxStatus;
        private AppGroupBox gpbMisc;
        /// <summary>
        /// Raises the new-stocktake command, and is disabled while the part is non-diminishing.
        /// </summary>
        private AppButton btnAddStockTake;
        /// <summary>
        /// Holds the stocktake summary text set by PartStocktakeUpdate, while lblStockTakeTaken is
        /// only its caption.
        /// </summary>
        private AppLabel lblStockTake;
        private AppLabel lblStockTakeTaken;
        private AppLabel lblStockHeld;
        /// <summary>
        /// Holds the quantity-held text set by PartUsageUpdate, while lblStockHeld is only its
        /// caption.
        /// </summary>
        private AppLabel lblStockValue;
        private AppCheckBox nonDiminishingCheckBox;
        private AppTextBox commentTextBox;
        private AppTextBox stockCodeTextBox;
        private AppDecimalBox reorderQtyDecimalBox;
        private AppTextBox locationTextBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The part last passed to Bind; the handlers do nothing while it is null, and they Fill
        /// into this same object.
        /// </summary>
        private DOPart DOPart
        {
            get;
            set;
        }

        #region Constructor

        public PartDetail()
        {
            InitializeComponent();
        }

        #endregion Constructor

        /// <summary>
        /// Clean up any resources being used.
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
            this.gpbPartDetails = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.locationTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.commentTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.nameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.descriptionTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.dealershipCombo = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.categoryCombo = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.referenceTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.supplierCombo = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.pnlPartDetail = new System.Windows.Forms.Panel();
            this.pnlPartDetail2 = new System.Windows.Forms.Panel();
            this.reorderQtyDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.gpbMisc = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.nonDiminishingCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.lblStockHeld = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStockValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStockTakeTaken = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnAddStockTake = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblStockTake = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.gpbInventory = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.stockCodeTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.saleAmountDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.cmbSaleTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.purchaseAmountDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.cmbPurchaseTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.gpbPartDetails.SuspendLayout();
            this.pnlPartDetail.SuspendLayout();
            this.pnlPartDetail2.SuspendLayout();
            this.gpbMisc.SuspendLayout();
            this.gpbInventory.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPartDetails
            // 
            this.gpbPartDetails.Controls.Add(this.locationTextBox);
            this.gpbPartDetails.Controls.Add(this.commentTextBox);
            this.gpbPartDetails.Controls.Add(this.nameTextBox);
            this.gpbPartDetails.Controls.Add(this.descriptionTextBox);
            this.gpbPartDetails.Controls.Add(this.dealershipCombo);
            this.gpbPartDetails.Controls.Add(this.categoryCombo);
            this.gpbPartDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbPartDetails.Location = new System.Drawing.Point(0, 0);
            this.gpbPartDetails.Name = "gpbPartDetails";
            this.gpbPartDetails.Size = new System.Drawing.Size(365, 418);
            this.gpbPartDetails.TabIndex = 0;
            this.gpbPartDetails.TabStop = false;
            this.gpbPartDetails.Text = "Part Details";
            // 
            // locationTextBox
            // 
            this.locationTextBox.Caption = "Location";
            this.locationTextBox.Location = new System.Drawing.Point(20, 84);
            this.locationTextBox.Name = "Location";
            this.locationTextBox.Size = new System.Drawing.Size(340, 22);
            this.locationTextBox.TabIndex = 2;
            // 
            // commentTextBox
            // 
            this.commentTextBox.Caption = "Comments";
            this.commentTextBox.Location = new System.Drawing.Point(21, 227);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "txtComment";
            this.commentTextBox.Size = new System.Drawing.Size(340, 77);
            this.commentTextBox.TabIndex = 5;
            this.commentTextBox.TextBoxHeight = 76;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Caption = "Name";
            this.nameTextBox.Location = new System.Drawing.Point(20, 56);
            this.nameTextBox.Name = "txtName";
            this.nameTextBox.Size = new System.Drawing.Size(340, 22);
            this.nameTextBox.TabIndex = 1;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Caption = "Description";
            this.descriptionTextBox.Location = new System.Drawing.Point(20, 112);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "txtDescription";
            this.descriptionTextBox.Size = new System.Drawing.Size(340, 78);
            this.descriptionTextBox.TabIndex = 3;
            this.descriptionTextBox.TextBoxHeight = 76;
            // 
            // dealershipCombo
            // 
            this.dealershipCombo.Caption = "Dealership";
            this.dealershipCombo.Location = new System.Drawing.Point(20, 28);
            this.dealershipCombo.Name = "cmbDealership";
            this.dealershipCombo.Size = new System.Drawing.Size(340, 22);
            this.dealershipCombo.TabIndex = 0;
            // 
            // categoryCombo
            // 
            this.categoryCombo.Caption = "Category";
            this.categoryCombo.IncludeAddNew = true;
            this.categoryCombo.Location = new System.Drawing.Point(20, 196);
            this.categoryCombo.Name = "cmbCategory";
            this.categoryCombo.Size = new System.Drawing.Size(340, 22);
            this.categoryCombo.TabIndex = 4;
            this.categoryCombo.AddNewSelected += (s, e) => { categoryCombo_AddNewSelected(s, e); };
            // 
            // referenceTextBox
            // 
            this.referenceTextBox.Caption = "Reference";
            this.referenceTextBox.Location = new System.Drawing.Point(20, 84);
            this.referenceTextBox.Name = "txtReference";
            this.referenceTextBox.Size = new System.Drawing.Size(340, 22);
            this.referenceTextBox.TabIndex = 2;
            // 
            // supplierCombo
            // 
            this.supplierCombo.Caption = "Supplier";
            this.supplierCombo.IncludeAddNew = true;
            this.supplierCombo.Location = new System.Drawing.Point(20, 28);
            this.supplierCombo.Name = "cmbSupplier";
            this.supplierCombo.Size = new System.Drawing.Size(340, 22);
            this.supplierCombo.TabIndex = 0;
            this.supplierCombo.AddNewSelected += (s, e) => { supplierCombo_AddNewSelected(s, e); };
            // 
            // pnlPartDetail
            // 
            this.pnlPartDetail.Controls.Add(this.gpbPartDetails);
            this.pnlPartDetail.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPartDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlPartDetail.Name = "pnlPartDetail";
            this.pnlPartDetail.Size = new System.Drawing.Size(365, 418);
            this.pnlPartDetail.TabIndex = 0;
            // 
            // pnlPartDetail2
            // 
            this.pnlPartDetail2.Controls.Add(this.reorderQtyDecimalBox);
            this.pnlPartDetail2.Controls.Add(this.gpbMisc);
            this.pnlPartDetail2.Controls.Add(this.gpbInventory);
            this.pnlPartDetail2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPartDetail2.Location = new System.Drawing.Point(365, 0);
            this.pnlPartDetail2.Name = "pnlPartDetail2";
            this.pnlPartDetail2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlPartDetail2.Size = new System.Drawing.Size(391, 418);
            this.pnlPartDetail2.TabIndex = 1;
            // 
            // reorderQtyDecimalBox
            // 
            this.reorderQtyDecimalBox.Caption = "Reorder Qty";
            this.reorderQtyDecimalBox.Location = new System.Drawing.Point(31, 309);
            this.reorderQtyDecimalBox.Name = "decReorderQty";
            this.reorderQtyDecimalBox.Size = new System.Drawing.Size(339, 35);
            this.reorderQtyDecimalBox.TabIndex = 2;
            // 
            // gpbMisc
            // 
            this.gpbMisc.Controls.Add(this.nonDiminishingCheckBox);
            this.gpbMisc.Controls.Add(this.lblStockHeld);
            this.gpbMisc.Controls.Add(this.lblStockValue);
            this.gpbMisc.Controls.Add(this.lblStockTakeTaken);
            this.gpbMisc.Controls.Add(this.btnAddStockTake);
            this.gpbMisc.Controls.Add(this.lblStockTake);
            this.gpbMisc.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbMisc.Location = new System.Drawing.Point(10, 173);
            this.gpbMisc.Name = "gpbMisc";
            this.gpbMisc.Size = new System.Drawing.Size(381, 138);
            this.gpbMisc.TabIndex = 1;
            this.gpbMisc.TabStop = false;
            this.gpbMisc.Text = "Miscellaneous";
            // 
            // nonDiminishingCheckBox
            // 
            this.nonDiminishingCheckBox.Caption = "Non diminishing";
            this.nonDiminishingCheckBox.Location = new System.Drawing.Point(20, 28);
            this.nonDiminishingCheckBox.Name = "chkNonDiminishing";
            this.nonDiminishingCheckBox.Size = new System.Drawing.Size(340, 18);
            this.nonDiminishingCheckBox.TabIndex = 0;
            this.nonDiminishingCheckBox.ValueChanged += (s, e) => { nonDiminishingCheckBox_ValueChanged(s, e); };
            // 
            // lblStockHeld
            // 
            this.lblStockHeld.BackColor = System.Drawing.Color.Transparent;
            this.lblStockHeld.Caption = "Quantity held";
            this.lblStockHeld.Location = new System.Drawing.Point(20, 108);
            this.lblStockHeld.Name = "lblQuantityHeld";
            this.lblStockHeld.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblStockHeld.Size = new System.Drawing.Size(134, 22);
            this.lblStockHeld.TabIndex = 4;
            this.lblStockHeld.TabStop = false;
            // 
            // lblStockValue
            // 
            this.lblStockValue.Location = new System.Drawing.Point(160, 108);
            this.lblStockValue.Name = "lblQuantityHeldValue";
            this.lblStockValue.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblStockValue.Size = new System.Drawing.Size(200, 22);
            this.lblStockValue.TabIndex = 5;
            this.lblStockValue.TabStop = false;
            // 
            // lblStockTakeTaken
            // 
            this.lblStockTakeTaken.BackColor = System.Drawing.Color.Transparent;
            this.lblStockTakeTaken.Caption = "Last stock take";
            this.lblStockTakeTaken.Location = new System.Drawing.Point(20, 52);
            this.lblStockTakeTaken.Name = "lblLastStockTake";
            this.lblStockTakeTaken.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblStockTakeTaken.Size = new System.Drawing.Size(134, 22);
            this.lblStockTakeTaken.TabIndex = 1;
            this.lblStockTakeTaken.TabStop = false;
            // 
            // btnAddStockTake
            // 
            this.btnAddStockTake.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddStockTake.Caption = "Details...";
            this.btnAddStockTake.Location = new System.Drawing.Point(240, 80);
            this.btnAddStockTake.Name = "btnDetails";
            this.btnAddStockTake.Size = new System.Drawing.Size(120, 22);
            this.btnAddStockTake.TabIndex = 3;
            this.btnAddStockTake.Click += (s, e) => { btnAddStockTake_Click(s, e); };
            // 
            // lblStockTake
            // 
            this.lblStockTake.Location = new System.Drawing.Point(160, 52);
            this.lblStockTake.Name = "lblStockTake";
            this.lblStockTake.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblStockTake.Size = new System.Drawing.Size(200, 22);
            this.lblStockTake.TabIndex = 2;
            this.lblStockTake.TabStop = false;
            // 
            // gpbInventory
            // 
            this.gpbInventory.Controls.Add(this.stockCodeTextBox);
            this.gpbInventory.Controls.Add(this.saleAmountDecimalBox);
            this.gpbInventory.Controls.Add(this.cmbSaleTaxStatus);
            this.gpbInventory.Controls.Add(this.purchaseAmountDecimalBox);
            this.gpbInventory.Controls.Add(this.cmbPurchaseTaxStatus);
            this.gpbInventory.Controls.Add(this.referenceTextBox);
            this.gpbInventory.Controls.Add(this.supplierCombo);
            this.gpbInventory.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpbInventory.Location = new System.Drawing.Point(10, 0);
            this.gpbInventory.Name = "gpbInventory";
            this.gpbInventory.Size = new System.Drawing.Size(381, 173);
            this.gpbInventory.TabIndex = 0;
            this.gpbInventory.TabStop = false;
            this.gpbInventory.Text = "Inventory";
            // 
            // stockCodeTextBox
            // 
            this.stockCodeTextBox.Caption = "Stock code";
            this.stockCodeTextBox.Location = new System.Drawing.Point(20, 56);
            this.stockCodeTextBox.Name = "txtStockCode";
            this.stockCodeTextBox.Size = new System.Drawing.Size(340, 22);
            this.stockCodeTextBox.TabIndex = 1;
            // 
            // saleAmountDecimalBox
            // 
            this.saleAmountDecimalBox.Caption = "Sale amount";
            this.saleAmountDecimalBox.Location = new System.Drawing.Point(20, 141);
            this.saleAmountDecimalBox.Name = "decSaleAmount";
            this.saleAmountDecimalBox.Size = new System.Drawing.Size(214, 22);
            this.saleAmountDecimalBox.TabIndex = 5;
            this.saleAmountDecimalBox.TextBoxHeight = 20;
            // 
            // cmbSaleTaxStatus
            // 
            this.cmbSaleTaxStatus.Caption = "Tax";
            this.cmbSaleTaxStatus.Location = new System.Drawing.Point(240, 141);
            this.cmbSaleTaxStatus.Name = "cmbSaleTaxStatus";
            this.cmbSaleTaxStatus.ShowCaption = false;
            this.cmbSaleTaxStatus.Size = new System.Drawing.Size(120, 22);
            this.cmbSaleTaxStatus.TabIndex = 6;
            // 
            // purchaseAmountDecimalBox
            // 
            this.purchaseAmountDecimalBox.Caption = "Average cost";
            this.purchaseAmountDecimalBox.Location = new System.Drawing.Point(20, 113);
            this.purchaseAmountDecimalBox.Name = "decPurchaseAmount";
            this.purchaseAmountDecimalBox.Size = new System.Drawing.Size(214, 22);
            this.purchaseAmountDecimalBox.TabIndex = 3;
            this.purchaseAmountDecimalBox.TextBoxHeight = 20;
            // 
            // cmbPurchaseTaxStatus
            // 
            this.cmbPurchaseTaxStatus.Caption = "Tax";
            this.cmbPurchaseTaxStatus.Location = new System.Drawing.Point(240, 113);
            this.cmbPurchaseTaxStatus.Name = "cmbPurchaseTaxStatus";
            this.cmbPurchaseTaxStatus.ShowCaption = false;
            this.cmbPurchaseTaxStatus.Size = new System.Drawing.Size(120, 22);
            this.cmbPurchaseTaxStatus.TabIndex = 4;
            // 
            // PartDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlPartDetail2);
            this.Controls.Add(this.pnlPartDetail);
            this.Name = "AppViewBase";
            this.Size = new System.Drawing.Size(756, 418);
            this.gpbPartDetails.ResumeLayout(false);
            this.pnlPartDetail.ResumeLayout(false);
            this.pnlPartDetail2.ResumeLayout(false);
            this.gpbMisc.ResumeLayout(false);
            this.gpbInventory.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code

        /// <summary>
        /// Loads the lists (dealerships, preferred suppliers, part categories, tax statuses) before
        /// the part's values, which select in them, then the stocktake and quantity labels. A tax
        /// status the part has none of shows the base one, as Fill reads both.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOPart part = doBase as DOPart;
            if (part != null)
            {
                try
                {
                    // Set first so that the value assignments below, such as the checkbox raising
                    // ValueChanged, are ignored by the handlers; the finally block clears it even
                    // if a facade call throws.
                    IsBinding = true;
                    DOPart = part;
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    // Each list is loaded before its selection is set, since SelectedGuid picks
                    // from the items already present; the part's current id is also passed to the
                    // list query.
                    dealershipCombo.SetItems(bfCompany.SelectDealerships(part.DealershipId, true));
                    dealershipCombo.SelectedGuid = part.DealershipId;
                    supplierCombo.SetItems(bfCompany.SelectSuppliers(SalesStatus.None, part.PrefSupplierId, true));
                    supplierCombo.SelectedGuid = part.PrefSupplierId;
                    categoryCombo.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.Unspecified, LookupExternalCollection.VehiclePartsCategory, part.CategoryId, true));
                    categoryCombo.SelectedGuid = part.CategoryId;
                    Guid baseTaxStatusId = bfEnvironment.SelectConfigGeneral().BaseTaxStatusId;
                    cmbPurchaseTaxStatus.SetItems(bfEnvironment.SelectTaxStatus(Guid.Empty, false));
                    // When no tax status matches the part's enum value, the null-conditional
                    // yields null and the configured base tax status is selected instead.
                    cmbPurchaseTaxStatus.SelectedGuid = bfEnvironment.SelectTaxStatus(part.PurTaxStatusEnum)?.Id ?? baseTaxStatusId;
                    cmbSaleTaxStatus.SetItems(bfEnvironment.SelectTaxStatus(Guid.Empty, false));
                    cmbSaleTaxStatus.SelectedGuid = bfEnvironment.SelectTaxStatus(part.SaleTaxStatusEnum)?.Id ?? baseTaxStatusId;
                    nameTextBox.Value = part.Name;
                    descriptionTextBox.Value = part.Description;
                    locationTextBox.Value = part.Location;
                    commentTextBox.Value = part.Comment;
                    stockCodeTextBox.Value = part.SupplierCode;
                    referenceTextBox.Value = part.Reference;
                    purchaseAmountDecimalBox.Value = part.PurAmount;
                    saleAmountDecimalBox.Value = part.SaleAmount;
                    nonDiminishingCheckBox.Value = part.PartGeneralFlagsNonDiminishing;
                    reorderQtyDecimalBox.Value = part.ReorderQty;
                    // The labels are refreshed last, from the part's stored values rather than
                    // from the controls.
                    PartStocktakeUpdate(part);
                    PartUsageUpdate(part);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes every editable control back into the given part in place, and the two labels are
        /// display only and are not read back. Tax statuses are stored as the enum value taken from
        /// the selected DOTaxStatus item, not as an id. A non-DOPart argument changes nothing.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOPart part = doBase as DOPart;
            if (part != null)
            {
                part.DealershipId = dealershipCombo.SelectedGuid;
                part.Name = nameTextBox.Value;
                part.Description = descriptionTextBox.Value;
                part.Location = locationTextBox.Value;
                part.CategoryId = categoryCombo.SelectedGuid;
                part.Comment = commentTextBox.Value;
                part.PrefSupplierId = supplierCombo.SelectedGuid;
                part.SupplierCode = stockCodeTextBox.Value;
                part.Reference = referenceTextBox.Value;
                part.PurAmount = purchaseAmountDecimalBox.Value;
                part.PurTaxStatusEnum = ((DOTaxStatus)cmbPurchaseTaxStatus.SelectedValue).TaxStatusEnum;
                part.SaleAmount = saleAmountDecimalBox.Value;
                part.SaleTaxStatusEnum = ((DOTaxStatus)cmbSaleTaxStatus.SelectedValue).TaxStatusEnum;
                part.PartGeneralFlagsNonDiminishing = nonDiminishingCheckBox.Value;
                part.ReorderQty = reorderQtyDecimalBox.Value;
            }
        }

        private void supplierCombo_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && DOPart != null)
            {
                // Filling before the command lets the host see the user's unsaved edits in DOPart.
                Fill(DOPart);
                CommandEventArgs args = new CommandEventArgs(PartView.COMMAND_ADD_SUPPLIER);
                OnCommandInvoked(sender, args);
            }
        }

        private void categoryCombo_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && DOPart != null)
            {
                Fill(DOPart);
                CommandEventArgs args = new CommandEventArgs(PartView.COMMAND_ADD_PART_CATEGORY);
                OnCommandInvoked(sender, args);
            }
        }

        private void btnAddStockTake_Click(object sender, EventArgs e)
        {
            if (!IsBinding && DOPart != null)
            {
                Fill(DOPart);
                CommandEventArgs args = new CommandEventArgs(PartView.COMMAND_NEW_STOCKTAKE);
                OnCommandInvoked(sender, args);
            }
        }

        private void nonDiminishingCheckBox_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding && DOPart != null)
            {
                // Fill copies the new flag into DOPart, and both label updates read that flag, so
                // Fill must come first.
                Fill(DOPart);
                this.PartStocktakeUpdate(DOPart);
                this.PartUsageUpdate(DOPart);
            }
        }

        /// <summary>
        /// Sets the stocktake label and button from three cases. A non-diminishing part shows the
        /// N/A label and disables the button. A StockDate equal to MinimumDate means no stocktake
        /// and shows the none label. Otherwise the quantity and date are formatted into the
        /// message. A null part leaves both unchanged.
        /// </summary>
        public void PartStocktakeUpdate(DOPart part)
        {
            if (part != null)
            {

                if (part.PartGeneralFlagsNonDiminishing)
                {
                    lblStockTake.Caption = UIConstants.NA_LABEL;
                    btnAddStockTake.Enabled = false;
                }
                else
                {
                    if (part.StockDate == GeneralConstants.MinimumDate)
                    {
                        lblStockTake.Caption = UIConstants.NONE_LABEL;
                        btnAddStockTake.Enabled = true;
                    }
                    else
                    {
                        // The plural ending is dropped only for exactly 1: a StockQty of 1 gives
                        // no ending, while 0 or 2.5 get UIConstants.PLURAL_ENDING.
                        lblStockTake.Caption = string.Format(Messages.STOCKTAKE_QTY_MSG,
                            part.StockQty,
                            ((part.StockQty == 1 ? string.Empty : UIConstants.PLURAL_ENDING)),
                            part.StockDate);
                        btnAddStockTake.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike PartStocktakeUpdate, a null part here clears the label rather than leaving it as
        /// it was.
        /// </summary>
        public void PartUsageUpdate(DOPart part)
        {
            if (part != null)
            {
                if (part.PartGeneralFlagsNonDiminishing)
                {
                    lblStockValue.Caption = UIConstants.NA_LABEL;
                }
                else
                {
                    // The value is read once, so the same number feeds both the text and the
                    // plural test.
                    decimal quantityOnHand = part.QuantityOnHand;
                    lblStockValue.Caption = string.Format(Messages.QTY_HELD_MSG, quantityOnHand,
                        (quantityOnHand == 1 ? string.Empty : UIConstants.PLURAL_ENDING));
                }
            }
            else
            {
                lblStockValue.Caption = string.Empty;
            }
        }
    }
}
