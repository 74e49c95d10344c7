/*
 * Binds a purchase order to a fixed grid of editors and copies the edits back. Bind loads the
 * supplier, dealership, category and part lists, then sets each control from the order; Fill
 * writes the editable values onto the order it is given. The last bound order is kept, so picking
 * the add-new entry in the supplier or category list can first store the pending edits and then
 * raise a create command. An IsBinding flag keeps those handlers quiet while Bind loads the
 * controls.
 */
using System;
using System.ComponentModel;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Purchase order header, hosted by PurchaseOrderForm (the view is not in the source; written from
    /// the form): order number and vehicle read-only; supplier, part and quantity, order date,
    /// category, dealership, reference, description, amount with tax and the set-at-supplier choice
    /// edited. Adding a supplier or category raises the form's create commands.
    /// </summary>
    public class PurchaseOrderHeader : AppViewBase
    {
        #region Fields
        private System.Windows.Forms.Panel pHeaderPanel;
        private AppGroupBox pHeaderGroupBox;
        private AppLabel pOrderNoLabel;
        private AppLabel pVehicleLabel;
        private AppLabel pStatusLabel;
        private AppComboBox pSupplier;
        private AppComboBox pPart;
        private AppDecimalBox pPartQty;
        private AppDateTimeBox pOrderDate;
        private AppComboBox pCategory;
        private AppComboBox pDealership;
        private AppTextBox pReference;
        private AppTextBox pDescription;
        /// <summary>
        /// Holds amount, tax status, tax rate and tax amount together; Bind and Fill move all four
        /// to and from the order's Order* fields.
        /// </summary>
        private AppCurrencyTaxBox pAmount;
        /// <summary>
        /// Fill does not write this box back to the order; the host reads it through SetAtSupplier.
        /// </summary>
        private AppCheckBox pSetAtSupplier;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The order last passed to Bind; null until then, and the add-new handlers do nothing
        /// while it is null.
        /// </summary>
        private DOAccPurchaseOrder pOrder;
        #endregion

        #region Constructors
        public PurchaseOrderHeader()
        {
            InitializeComponent();
        }
        #endregion

        #region Base methods
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// The three labels have TabStop false, so tabbing runs through the editors from supplier
        /// (TabIndex 3) to the set-at-supplier box (12); only the supplier and category lists show
        /// an add-new entry, wired to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.pHeaderPanel = new System.Windows.Forms.Panel();
            this.pHeaderGroupBox = new AppGroupBox();
            this.pOrderNoLabel = new AppLabel();
            this.pVehicleLabel = new AppLabel();
            this.pStatusLabel = new AppLabel();
            this.pSupplier = new AppComboBox();
            this.pPart = new AppComboBox();
            this.pPartQty = new AppDecimalBox();
            this.pOrderDate = new AppDateTimeBox();
            this.pCategory = new AppComboBox();
            this.pDealership = new AppComboBox();
            this.pReference = new AppTextBox();
            this.pDescription = new AppTextBox();
            this.pAmount = new AppCurrencyTaxBox();
            this.pSetAtSupplier = new AppCheckBox();
            this.pHeaderPanel.SuspendLayout();
            this.pHeaderGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeaderPanel
            // 
            this.pHeaderPanel.Controls.Add(this.pHeaderGroupBox);
            this.pHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.pHeaderPanel.Name = "pHeaderPanel";
            this.pHeaderPanel.Size = new System.Drawing.Size(938, 524);
            this.pHeaderPanel.TabIndex = 0;
            // 
            // pHeaderGroupBox
            // 
            this.pHeaderGroupBox.Controls.Add(this.pOrderNoLabel);
            this.pHeaderGroupBox.Controls.Add(this.pVehicleLabel);
            this.pHeaderGroupBox.Controls.Add(this.pStatusLabel);
            this.pHeaderGroupBox.Controls.Add(this.pSupplier);
            this.pHeaderGroupBox.Controls.Add(this.pPart);
            this.pHeaderGroupBox.Controls.Add(this.pPartQty);
            this.pHeaderGroupBox.Controls.Add(this.pOrderDate);
            this.pHeaderGroupBox.Controls.Add(this.pCategory);
            this.pHeaderGroupBox.Controls.Add(this.pDealership);
            this.pHeaderGroupBox.Controls.Add(this.pReference);
            this.pHeaderGroupBox.Controls.Add(this.pDescription);
            this.pHeaderGroupBox.Controls.Add(this.pAmount);
            this.pHeaderGroupBox.Controls.Add(this.pSetAtSupplier);
            this.pHeaderGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeaderGroupBox.Location = new System.Drawing.Point(0, 0);
            this.pHeaderGroupBox.Name = "pHeaderGroupBox";
            this.pHeaderGroupBox.Size = new System.Drawing.Size(938, 524);
            this.pHeaderGroupBox.TabIndex = 0;
            this.pHeaderGroupBox.TabStop = false;
            this.pHeaderGroupBox.Text = "Purchase Order";
            // 
            // pOrderNoLabel
            // 
            this.pOrderNoLabel.HelpTopic = null;
            this.pOrderNoLabel.Location = new System.Drawing.Point(20, 30);
            this.pOrderNoLabel.Name = "pOrderNoLabel";
            this.pOrderNoLabel.Size = new System.Drawing.Size(340, 24);
            this.pOrderNoLabel.TabIndex = 0;
            this.pOrderNoLabel.TabStop = false;
            // 
            // pVehicleLabel
            // 
            this.pVehicleLabel.HelpTopic = null;
            this.pVehicleLabel.Location = new System.Drawing.Point(20, 60);
            this.pVehicleLabel.Name = "pVehicleLabel";
            this.pVehicleLabel.Size = new System.Drawing.Size(340, 24);
            this.pVehicleLabel.TabIndex = 1;
            this.pVehicleLabel.TabStop = false;
            // 
            // pStatusLabel
            // 
            this.pStatusLabel.HelpTopic = null;
            this.pStatusLabel.Location = new System.Drawing.Point(440, 30);
            this.pStatusLabel.Name = "pStatusLabel";
            this.pStatusLabel.Size = new System.Drawing.Size(340, 24);
            this.pStatusLabel.TabIndex = 2;
            this.pStatusLabel.TabStop = false;
            // 
            // pSupplier
            // 
            this.pSupplier.Caption = "Supplier";
            this.pSupplier.IncludeAddNew = true;
            this.pSupplier.Location = new System.Drawing.Point(20, 90);
            this.pSupplier.Name = "pSupplier";
            this.pSupplier.Size = new System.Drawing.Size(340, 24);
            this.pSupplier.TabIndex = 3;
            this.pSupplier.AddNewSelected += new System.EventHandler(this.pSupplier_AddNewSelected);
            // 
            // pPart
            // 
            this.pPart.Caption = "Part";
            this.pPart.Location = new System.Drawing.Point(20, 120);
            this.pPart.Name = "pPart";
            this.pPart.Size = new System.Drawing.Size(340, 24);
            this.pPart.TabIndex = 4;
            // 
            // pPartQty
            // 
            this.pPartQty.Caption = "Quantity";
            this.pPartQty.Location = new System.Drawing.Point(20, 150);
            this.pPartQty.Name = "pPartQty";
            this.pPartQty.Size = new System.Drawing.Size(340, 24);
            this.pPartQty.TabIndex = 5;
            // 
            // pOrderDate
            // 
            this.pOrderDate.Caption = "Order date";
            this.pOrderDate.CustomFormat = null;
            this.pOrderDate.Location = new System.Drawing.Point(440, 60);
            this.pOrderDate.Name = "pOrderDate";
            this.pOrderDate.Size = new System.Drawing.Size(340, 24);
            this.pOrderDate.TabIndex = 6;
            // 
            // pCategory
            // 
            this.pCategory.Caption = "Category";
            this.pCategory.IncludeAddNew = true;
            this.pCategory.Location = new System.Drawing.Point(440, 90);
            this.pCategory.Name = "pCategory";
            this.pCategory.Size = new System.Drawing.Size(340, 24);
            this.pCategory.TabIndex = 7;
            this.pCategory.AddNewSelected += new System.EventHandler(this.pCategory_AddNewSelected);
            // 
            // pDealership
            // 
            this.pDealership.Caption = "Dealership";
            this.pDealership.Location = new System.Drawing.Point(440, 120);
            this.pDealership.Name = "pDealership";
            this.pDealership.Size = new System.Drawing.Size(340, 24);
            this.pDealership.TabIndex = 8;
            // 
            // pReference
            // 
            this.pReference.Caption = "Reference";
            this.pReference.Location = new System.Drawing.Point(440, 150);
            this.pReference.Name = "pReference";
            this.pReference.Size = new System.Drawing.Size(340, 24);
            this.pReference.TabIndex = 9;
            // 
            // pDescription
            // 
            this.pDescription.Caption = "Description";
            this.pDescription.Location = new System.Drawing.Point(20, 190);
            this.pDescription.Name = "pDescription";
            this.pDescription.Size = new System.Drawing.Size(760, 24);
            this.pDescription.TabIndex = 10;
            // 
            // pAmount
            // 
            this.pAmount.Caption = "Amount";
            this.pAmount.Description = "Tax:";
            this.pAmount.Location = new System.Drawing.Point(20, 230);
            this.pAmount.Name = "pAmount";
            this.pAmount.ShowDescription = true;
            this.pAmount.Size = new System.Drawing.Size(340, 38);
            this.pAmount.TabIndex = 11;
            // 
            // pSetAtSupplier
            // 
            this.pSetAtSupplier.Caption = "Set vehicle at supplier";
            this.pSetAtSupplier.Location = new System.Drawing.Point(440, 230);
            this.pSetAtSupplier.Name = "pSetAtSupplier";
            this.pSetAtSupplier.Size = new System.Drawing.Size(340, 24);
            this.pSetAtSupplier.TabIndex = 12;
            // 
            // PurchaseOrderHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pHeaderPanel);
            this.Name = "PurchaseOrderHeader";
            this.Size = new System.Drawing.Size(938, 524);
            this.pHeaderPanel.ResumeLayout(false);
            this.pHeaderGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties
        /// <summary>Whether saving the order also sets its vehicle's status to "at supplier".</summary>
        [DefaultValue(false)]
        public bool SetAtSupplier
        {
            get { return this.pSetAtSupplier.Value; }
            set { this.pSetAtSupplier.Value = value; }
        }
        #endregion

        #region Public methods
        public override void Bind(DOBase doBase)
        {
            // Anything that is not a DOAccPurchaseOrder, including null, is ignored and leaves the
            // controls and pOrder as they were.
            DOAccPurchaseOrder order = doBase as DOAccPurchaseOrder;
            if (order != null)
            {
                try
                {
                    // Makes the add-new handlers ignore any AddNewSelected raised while the
                    // controls are loaded; the finally block clears it even if a lookup throws.
                    this.IsBinding = true;
                    this.pOrder = order;

                    var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    // Each list is filled before its SelectedGuid is set below, so the selection
                    // is made against loaded items; each lookup is passed the order's current id.
                    this.pSupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.All, order.SupplierId, true));
                    this.pDealership.SetItems(bfCompany.SelectDealerships(order.DealershipId, false));
                    this.pCategory.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategories, order.CategoryId, true));
                    this.pPart.SetItems(this.GetBFPart(this.CurrentUserContext).SelectParts(order.PartId, false, true));

                    this.pOrderNoLabel.Caption = order.Caption;
                    this.pStatusLabel.Caption = order.OrderStatusCaption;
                    this.pVehicleLabel.Caption = order.Vehicle != null ? order.Vehicle.Caption : string.Empty;
                    this.pSupplier.SelectedGuid = order.SupplierId;
                    this.pPart.SelectedGuid = order.PartId;
                    this.pPartQty.Value = order.PartQty;
                    this.pOrderDate.Value = order.OrderDate;
                    this.pCategory.SelectedGuid = order.CategoryId;
                    this.pDealership.SelectedGuid = order.DealershipId;
                    this.pReference.Value = order.Reference;
                    this.pDescription.Value = order.Description;

                    this.pAmount.Initialize(this.CurrentUserContext);
                    // The tax status goes first: each setter redraws the box with the status it has.
                    this.pAmount.TaxStatusEnum = order.OrderTaxStatusEnum;
                    // The currency is the configured base currency, not a value from the order,
                    // and Fill does not write it back.
                    this.pAmount.CurrencyId = bfEnvironment.SelectConfigGeneral().BaseCurrencyId;
                    this.pAmount.TaxRate = order.OrderTaxRate;
                    this.pAmount.Value = order.OrderAmount;
                    this.pAmount.TaxAmount = order.OrderTaxAmount;

                    // Only an order with a vehicle can set that vehicle at its supplier.
                    this.pSetAtSupplier.Enabled = order.VehicleId != Guid.Empty;
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            // Ignores anything that is not a DOAccPurchaseOrder; order number, status and vehicle
            // are only shown and never written back.
            DOAccPurchaseOrder order = doBase as DOAccPurchaseOrder;
            if (order != null)
            {
                order.SupplierId = this.pSupplier.SelectedGuid;
                order.PartId = this.pPart.SelectedGuid;
                order.PartQty = this.pPartQty.Value;
                order.OrderDate = this.pOrderDate.Value;
                order.CategoryId = this.pCategory.SelectedGuid;
                order.DealershipId = this.pDealership.SelectedGuid;
                // Both the dealership id and the selected item are stored; the item is cast to
                // DOContactBase, so a null selection stores null.
                order.Dealership = (DOContactBase)this.pDealership.SelectedValue;
                order.Reference = this.pReference.Value;
                order.Description = this.pDescription.Value;
                order.OrderTaxStatusEnum = this.pAmount.TaxStatusEnum;
                order.OrderTaxRate = this.pAmount.TaxRate;
                order.OrderAmount = this.pAmount.Value;
                order.OrderTaxAmount = this.pAmount.TaxAmount;
            }
        }
        #endregion

        #region Event handlers
        private void pSupplier_AddNewSelected(object sender, EventArgs e)
        {
            // Skipped while Bind is running and before any order is bound, so loading the list
            // cannot raise the command.
            if (!this.IsBinding && this.pOrder != null)
            {
                // The edits so far are kept on the order; the form binds it again with the new supplier.
                this.Fill(this.pOrder);
                this.OnCommandInvoked(this, new CommandEventArgs(CommonConstants.commCreateFormSupplier));
            }
        }

        private void pCategory_AddNewSelected(object sender, EventArgs e)
        {
            // Same guard and order as the supplier handler: keep the edits on pOrder, then raise
            // the category create command.
            if (!this.IsBinding && this.pOrder != null)
            {
                this.Fill(this.pOrder);
                this.OnCommandInvoked(this, new CommandEventArgs(CommonConstants.commCreateFormCategory));
            }
        }
        #endregion
    }
}
