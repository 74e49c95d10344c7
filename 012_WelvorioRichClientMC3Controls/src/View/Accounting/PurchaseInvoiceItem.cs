/*
 * Edits one purchase invoice line item as a single row of controls: a selection box, vehicle stock
 * number with caption, dealership, part, category, description, quantity, taxed amount and origin
 * label. Initialize fills the dealership and category lists, Bind copies a
 * DOAccPurchaseInvoiceItem into the controls and Fill copies the control values back. Bind sets
 * IsBinding for its duration so that the change handlers ignore its own assignments. Between Bind
 * and Fill, the handlers react to user edits: picking a part can prefill the row, and leaving the
 * stock number box looks up the vehicle. Quantity and amount edits are passed on through
 * ValueChanged.
 */
namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.BusinessRules;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.Properties;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PurchaseInvoiceItem : AppViewBase
    {
        private AppCurrencyTaxBox ctbAmount;
        private AppDecimalBox decQty;
        private AppCheckBox chkSelected;
        private Panel pnlSeparator;
        private AppLabel lblOrigin;
        private AppDecimalBox decStockNo;
        private AppLabel lblVehicle;
        private AppComboBox cboCategory;
        private AppComboBox cboDealership;
        private Panel pnlMain;
        private Panel pnlSelected;
        private Panel pnlVehicle;
        private Panel pnlCategory;
        private Panel pnlDealership;
        private Panel pnlOrigin;
        private Panel pnlQty;
        private Panel pnlAmount;
        private Panel pnlDescription;
        private Panel pnlPart;
        private AppComboBox cboPart;
        private AppTextBox txtDescription;
        /// <summary>
        /// The item last given to Bind or CurrentInvoiceItem; OnStockNoLeave writes its vehicle
        /// fields directly, so it must be set before the user can leave the stock number box.
        /// </summary>
        private DOAccPurchaseInvoiceItem currentInvoiceItem;

        private IContainer components = null;

        public PurchaseInvoiceItem()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panels are docked in reverse order of their Add calls, so pnlSelected ends leftmost and
        /// pnlDescription fills what is left. Left columns take 30+186+60+100+100 = 476 pixels and
        /// right columns 44+100+70 = 214, leaving 800-476-214 = 110 for the description. Reordering
        /// the Add calls therefore reorders the columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDescription = new AppTextBox();
            this.ctbAmount = new AppCurrencyTaxBox();
            this.decQty = new AppDecimalBox();
            this.chkSelected = new AppCheckBox();
            this.pnlSeparator = new Panel();
            this.lblOrigin = new AppLabel();
            this.decStockNo = new AppDecimalBox();
            this.lblVehicle = new AppLabel();
            this.cboCategory = new AppComboBox();
            this.cboDealership = new AppComboBox();
            this.pnlMain = new Panel();
            this.pnlDescription = new Panel();
            this.pnlQty = new Panel();
            this.pnlAmount = new Panel();
            this.pnlOrigin = new Panel();
            this.pnlCategory = new Panel();
            this.pnlPart = new Panel();
            this.cboPart = new AppComboBox();
            this.pnlDealership = new Panel();
            this.pnlVehicle = new Panel();
            this.pnlSelected = new Panel();
            this.pnlMain.SuspendLayout();
            this.pnlDescription.SuspendLayout();
            this.pnlQty.SuspendLayout();
            this.pnlAmount.SuspendLayout();
            this.pnlOrigin.SuspendLayout();
            this.pnlCategory.SuspendLayout();
            this.pnlPart.SuspendLayout();
            this.pnlDealership.SuspendLayout();
            this.pnlVehicle.SuspendLayout();
            this.pnlSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Caption = "";
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(0, 0);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ShowCaption = false;
            this.txtDescription.Size = new System.Drawing.Size(110, 23);
            this.txtDescription.TabIndex = 0;
            // 
            // ctbAmount
            // 
            this.ctbAmount.Caption = "";
            this.ctbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctbAmount.Location = new System.Drawing.Point(0, 0);
            this.ctbAmount.LockCurrency = true;
            this.ctbAmount.Name = "ctbAmount";
            this.ctbAmount.ShowCaption = false;
            this.ctbAmount.Size = new System.Drawing.Size(100, 23);
            this.ctbAmount.TabIndex = 0;
            this.ctbAmount.ValueChanged += new System.EventHandler(this.OnAmountValueChanged);
            // 
            // decQty
            // 
            this.decQty.BlankValue = ((short)(0));
            this.decQty.Caption = "";
            this.decQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.decQty.Location = new System.Drawing.Point(0, 0);
            this.decQty.Name = "decQty";
            this.decQty.Precision = ((short)(2));
            this.decQty.ShowCaption = false;
            this.decQty.Size = new System.Drawing.Size(44, 23);
            this.decQty.TabIndex = 0;
            this.decQty.ValueChanged += new System.EventHandler(this.OnQtyValueChanged);
            // 
            // chkSelected
            // 
            this.chkSelected.Caption = "";
            this.chkSelected.Location = new System.Drawing.Point(3, 3);
            this.chkSelected.Name = "chkSelected";
            this.chkSelected.Size = new System.Drawing.Size(20, 15);
            this.chkSelected.TabIndex = 0;
            this.chkSelected.TabStop = false;
            // 
            // pnlSeparator
            // 
            this.pnlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSeparator.ForeColor = System.Drawing.Color.Black;
            this.pnlSeparator.Location = new System.Drawing.Point(0, 26);
            this.pnlSeparator.Name = "pnlSeparator";
            this.pnlSeparator.Size = new System.Drawing.Size(800, 1);
            this.pnlSeparator.TabIndex = 15;
            // 
            // lblOrigin
            // 
            this.lblOrigin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOrigin.Location = new System.Drawing.Point(0, 0);
            this.lblOrigin.Name = "lblOrigin";
            this.lblOrigin.Size = new System.Drawing.Size(70, 23);
            this.lblOrigin.TabIndex = 0;
            this.lblOrigin.TabStop = false;
            // 
            // decStockNo
            // 
            this.decStockNo.Caption = "";
            this.decStockNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.decStockNo.Location = new System.Drawing.Point(0, 0);
            this.decStockNo.Name = "decStockNo";
            this.decStockNo.Precision = ((short)(0));
            this.decStockNo.ShowCaption = false;
            this.decStockNo.Size = new System.Drawing.Size(60, 23);
            this.decStockNo.TabIndex = 0;
            this.decStockNo.TextBoxHeight = 20;
            this.decStockNo.Leave += new System.EventHandler(this.OnStockNoLeave);
            // 
            // lblVehicle
            // 
            this.lblVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVehicle.Location = new System.Drawing.Point(60, 0);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Padding = new System.Windows.Forms.Padding(3);
            this.lblVehicle.Size = new System.Drawing.Size(126, 23);
            this.lblVehicle.TabIndex = 1;
            this.lblVehicle.TabStop = false;
            // 
            // cboCategory
            // 
            this.cboCategory.Caption = "";
            this.cboCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboCategory.Location = new System.Drawing.Point(0, 0);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.ShowCaption = false;
            this.cboCategory.Size = new System.Drawing.Size(100, 23);
            this.cboCategory.TabIndex = 0;
            // 
            // cboDealership
            // 
            this.cboDealership.Caption = "";
            this.cboDealership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboDealership.Location = new System.Drawing.Point(0, 0);
            this.cboDealership.Name = "cboDealership";
            this.cboDealership.ShowCaption = false;
            this.cboDealership.Size = new System.Drawing.Size(60, 23);
            this.cboDealership.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlDescription);
            this.pnlMain.Controls.Add(this.pnlQty);
            this.pnlMain.Controls.Add(this.pnlAmount);
            this.pnlMain.Controls.Add(this.pnlOrigin);
            this.pnlMain.Controls.Add(this.pnlCategory);
            this.pnlMain.Controls.Add(this.pnlPart);
            this.pnlMain.Controls.Add(this.pnlDealership);
            this.pnlMain.Controls.Add(this.pnlVehicle);
            this.pnlMain.Controls.Add(this.pnlSelected);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlMain.Size = new System.Drawing.Size(800, 26);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlDescription
            // 
            this.pnlDescription.Controls.Add(this.txtDescription);
            this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDescription.Location = new System.Drawing.Point(476, 3);
            this.pnlDescription.Name = "pnlDescription";
            this.pnlDescription.Size = new System.Drawing.Size(110, 23);
            this.pnlDescription.TabIndex = 5;
            // 
            // pnlQty
            // 
            this.pnlQty.Controls.Add(this.decQty);
            this.pnlQty.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlQty.Location = new System.Drawing.Point(586, 3);
            this.pnlQty.Name = "pnlQty";
            this.pnlQty.Size = new System.Drawing.Size(44, 23);
            this.pnlQty.TabIndex = 6;
            // 
            // pnlAmount
            // 
            this.pnlAmount.Controls.Add(this.ctbAmount);
            this.pnlAmount.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAmount.Location = new System.Drawing.Point(630, 3);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.Size = new System.Drawing.Size(100, 23);
            this.pnlAmount.TabIndex = 7;
            // 
            // pnlOrigin
            // 
            this.pnlOrigin.Controls.Add(this.lblOrigin);
            this.pnlOrigin.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlOrigin.Location = new System.Drawing.Point(730, 3);
            this.pnlOrigin.Name = "pnlOrigin";
            this.pnlOrigin.Size = new System.Drawing.Size(70, 23);
            this.pnlOrigin.TabIndex = 8;
            // 
            // pnlCategory
            // 
            this.pnlCategory.Controls.Add(this.cboCategory);
            this.pnlCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlCategory.Location = new System.Drawing.Point(376, 3);
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Size = new System.Drawing.Size(100, 23);
            this.pnlCategory.TabIndex = 4;
            // 
            // pnlPart
            // 
            this.pnlPart.Controls.Add(this.cboPart);
            this.pnlPart.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPart.Location = new System.Drawing.Point(276, 3);
            this.pnlPart.Name = "pnlPart";
            this.pnlPart.Size = new System.Drawing.Size(100, 23);
            this.pnlPart.TabIndex = 3;
            // 
            // cboPart
            // 
            this.cboPart.Caption = "";
            this.cboPart.CaptionWidth = 36;
            this.cboPart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboPart.Location = new System.Drawing.Point(0, 0);
            this.cboPart.IncludeSearch = true;
            this.cboPart.Name = "cboPart";
            this.cboPart.ShowCaption = false;
            this.cboPart.Size = new System.Drawing.Size(100, 23);
            this.cboPart.TabIndex = 0;
            this.cboPart.SearchSelected += new System.EventHandler(this.OnPartSearchSelected);
            this.cboPart.ValueChanged += new System.EventHandler(this.OnPartValueChanged);
            // 
            // pnlDealership
            // 
            this.pnlDealership.Controls.Add(this.cboDealership);
            this.pnlDealership.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlDealership.Location = new System.Drawing.Point(216, 3);
            this.pnlDealership.Name = "pnlDealership";
            this.pnlDealership.Size = new System.Drawing.Size(60, 23);
            this.pnlDealership.TabIndex = 2;
            // 
            // pnlVehicle
            // 
            this.pnlVehicle.Controls.Add(this.lblVehicle);
            this.pnlVehicle.Controls.Add(this.decStockNo);
            this.pnlVehicle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlVehicle.Location = new System.Drawing.Point(30, 3);
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Size = new System.Drawing.Size(186, 23);
            this.pnlVehicle.TabIndex = 1;
            // 
            // pnlSelected
            // 
            this.pnlSelected.Controls.Add(this.chkSelected);
            this.pnlSelected.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelected.Location = new System.Drawing.Point(0, 3);
            this.pnlSelected.Name = "pnlSelected";
            this.pnlSelected.Size = new System.Drawing.Size(30, 23);
            this.pnlSelected.TabIndex = 0;
            // 
            // PurchaseInvoiceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlSeparator);
            this.Controls.Add(this.pnlMain);
            this.Name = "PurchaseInvoiceItem";
            this.Size = new System.Drawing.Size(800, 28);
            this.pnlMain.ResumeLayout(false);
            this.pnlDescription.ResumeLayout(false);
            this.pnlQty.ResumeLayout(false);
            this.pnlAmount.ResumeLayout(false);
            this.pnlOrigin.ResumeLayout(false);
            this.pnlCategory.ResumeLayout(false);
            this.pnlPart.ResumeLayout(false);
            this.pnlDealership.ResumeLayout(false);
            this.pnlVehicle.ResumeLayout(false);
            this.pnlSelected.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Setting this only stores the item; the controls are refreshed by Bind, not by this
        /// setter.
        /// </summary>
        public DOAccPurchaseInvoiceItem CurrentInvoiceItem
        {
            get
            {
                return this.currentInvoiceItem;
            }
            set
            {
                this.currentInvoiceItem = value;
            }
        }

        /// <summary>
        /// Kept as the inverse of the separator's visibility, so true hides the line under the row.
        /// In Windows Forms, Visible also reads false while the row itself is not shown, so the
        /// getter can report true before the row is displayed.
        /// </summary>
        public bool IsLastItem
        {
            get
            {
                return !this.pnlSeparator.Visible;
            }
            set
            {
                this.pnlSeparator.Visible = !value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.chkSelected.Value;
            }
            set
            {
                this.chkSelected.Value = value;
            }
        }

        /// <summary>
        /// Loads the lookup lists that every later Bind selects from, so it has to run before Bind
        /// for SelectedGuid to find a match.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            BFCompany courncompany = this.GetBFCompany(this.CurrentUserContext);
            BFEnvironment fac = this.GetBFEnvironment(this.CurrentUserContext);
            DOBaseCollection collection;
            collection = courncompany.SelectDealerships(Guid.Empty, true);
            DOBaseCollection collection1 = new DOBaseCollection();
            // Each dealership is copied into a new DOContact whose Name is the dealership's
            // Reference, so the combo shows that reference against the same ContactId.
            foreach (DOContactBase dO in collection)
            {
                DOContact contact = new DOContact();
                contact.ContactId = dO.ContactId;
                contact.Name = dO.Reference;
                collection1.Add(contact);
            }
            this.cboDealership.SetItems(collection1);
            this.cboCategory.SetItems(fac.SelectLookupExternalCollection(VehicleClass.Class1, LookupExternalCollection.VehiclePartsCategory, Guid.Empty, true));
        }

        /// <summary>
        /// Anything other than a DOAccPurchaseInvoiceItem is ignored without error. The finally
        /// block clears IsBinding even if a lookup throws, so handlers are not left silenced.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var doAccInvoiceItem = doBase as DOAccPurchaseInvoiceItem;
            if (doAccInvoiceItem != null)
            {
                try
                {
                    this.IsBinding = true;

                    this.CurrentInvoiceItem = doAccInvoiceItem;

                    var env = this.GetBFEnvironment(this.CurrentUserContext);
                    var vehicle = this.GetBFVehicle(this.CurrentUserContext);
                    var cfg = env.SelectConfigGeneral();

                    var bfpart = this.GetBFPart(this.CurrentUserContext);
                    // The part list is reloaded on every Bind from the item's PartId, before that
                    // id is selected below.
                    this.cboPart.SetItems(bfpart.SelectParts(doAccInvoiceItem.PartId, false, true));

                    // A caption is shown only when the item has both a vehicle id and a loaded
                    // Vehicle; otherwise the stock number is blanked.
                    if (doAccInvoiceItem.VehicleId != Guid.Empty && doAccInvoiceItem.Vehicle != null)
                    {
                        this.decStockNo.Value = doAccInvoiceItem.Vehicle.StockNo;
                        this.lblVehicle.Caption = doAccInvoiceItem.Vehicle.YearManuModelCaption;
                    }
                    else
                    {
                        this.decStockNo.Value = this.decStockNo.BlankValue;
                        this.lblVehicle.Text = string.Empty;
                    }
                    this.cboDealership.SelectedGuid = doAccInvoiceItem.DealershipId;
                    this.cboPart.SelectedGuid = doAccInvoiceItem.PartId;
                    this.cboCategory.SelectedGuid = doAccInvoiceItem.CategoryId;
                    this.txtDescription.Value = doAccInvoiceItem.Description;
                    this.decQty.Value = doAccInvoiceItem.UnitQty;
                    // The amount box is initialised and given the base currency from the general
                    // configuration before the item's tax values are applied.
                    this.ctbAmount.Initialize(this.CurrentUserContext);
                    this.ctbAmount.CurrencyId = cfg.BaseCurrencyId;
                    this.ctbAmount.TaxStatusEnum = doAccInvoiceItem.UnitTaxStatusEnum;
                    this.ctbAmount.TaxRate = doAccInvoiceItem.UnitTaxRate;
                    this.ctbAmount.Value = doAccInvoiceItem.UnitAmount;
                    // TaxAmount is written last, so the box ends up holding the item's stored tax
                    // amount rather than a recalculated one.
                    this.ctbAmount.TaxAmount = doAccInvoiceItem.UnitTaxAmount;

                    this.lblOrigin.Caption = doAccInvoiceItem.OriginShortCaption;
                    // The stock number can be edited only on an item not yet saved whose origin is
                    // a vehicle or unknown. For example, a saved item from any origin has its
                    // stock number disabled.
                    if ((doAccInvoiceItem.PersistenceStatus == ObjectPersistenceStatus.Unpersisted)
                        && (doAccInvoiceItem.OriginType == DataObjectType.VehicleBase || doAccInvoiceItem.OriginType == DataObjectType.Unknown))
                    {
                        this.decStockNo.Enabled = true;
                    }
                    else
                    {
                        this.decStockNo.Enabled = false;
                    }

                    // A read-only vehicle locks every editable field except the part combo,
                    // overriding the enabling above.
                    if (vehicle.IsVehicleReadOnly(doAccInvoiceItem.Vehicle))
                    {
                        this.decStockNo.Enabled = false;
                        this.cboDealership.Enabled = false;
                        this.cboCategory.Enabled = false;
                        this.txtDescription.Enabled = false;
                        this.decQty.Enabled = false;
                        this.ctbAmount.Enabled = false;
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// The reverse of Bind: it writes the control values into the given item.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var doAccInvoiceItem = doBase as DOAccPurchaseInvoiceItem;
            if (doAccInvoiceItem != null)
            {
                // The cast drops any fraction, and any value of zero or below clears the vehicle
                // link.
                int iVehicleNo = (int)this.decStockNo.Value;
                if (iVehicleNo > 0)
                {
                    // The vehicle is looked up again only when the stock number differs from the
                    // one already linked. For example, 1042 typed for a linked vehicle with
                    // StockNo 1042 skips the lookup.
                    if (doAccInvoiceItem.Vehicle == null || doAccInvoiceItem.Vehicle.StockNo != iVehicleNo)
                    {
                        var vehicle = this.GetBFVehicle(this.CurrentUserContext);
                        doAccInvoiceItem.Vehicle = vehicle.SelectVehicle(iVehicleNo, false);
                        doAccInvoiceItem.VehicleId = doAccInvoiceItem.Vehicle != null ? doAccInvoiceItem.Vehicle.VehicleId : Guid.Empty;

                        if (vehicle.IsVehicleReadOnly(doAccInvoiceItem.Vehicle))
                        {
                            this.CurrentInvoiceItem.Vehicle = null;
                            this.CurrentInvoiceItem.VehicleId = Guid.Empty;
                        }
                    }
                }
                else
                {
                    doAccInvoiceItem.Vehicle = null;
                    doAccInvoiceItem.VehicleId = Guid.Empty;
                }
                // These fields are copied whether or not their controls were disabled by Bind.
                doAccInvoiceItem.DealershipId = this.cboDealership.SelectedGuid;
                doAccInvoiceItem.PartId = this.cboPart.SelectedGuid;
                doAccInvoiceItem.CategoryId = this.cboCategory.SelectedGuid;
                doAccInvoiceItem.Description = this.txtDescription.Value;
                doAccInvoiceItem.UnitQty = this.decQty.Value;
                doAccInvoiceItem.UnitTaxStatusEnum = this.ctbAmount.TaxStatusEnum;
                doAccInvoiceItem.UnitTaxRate = this.ctbAmount.TaxRate;
                doAccInvoiceItem.UnitAmount = this.ctbAmount.Value;
                doAccInvoiceItem.UnitTaxAmount = this.ctbAmount.TaxAmount;
            }
        }

        /// <summary>
        /// Raised only for quantity and amount edits made outside Bind; the sender is the inner
        /// control, not this row.
        /// </summary>
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Picking a part fills category, description and amount without asking when the row looks
        /// empty: no category, a description that is blank after trimming, and a zero amount.
        /// Otherwise the user must confirm the overwrite. Clearing the part changes nothing.
        /// </summary>
        private void OnPartValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                DOPart part = this.cboPart.SelectedValue as DOPart;
                if (part != null && (part.PartId != Guid.Empty))
                {
                    bool bOk = false;
                    if ((this.cboCategory.SelectedGuid == Guid.Empty) && (this.txtDescription.Value.Trim().Length == 0)
                        && (this.ctbAmount.Value == 0))
                    {
                        bOk = true;
                    }
                    else if (this.ShowMessage(Properties.Resources.frmInvoiceItemOverridePart, Properties.Resources.frmInvoiceItemOverridePartTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        bOk = true;
                    }

                    if (bOk)
                    {
                        this.cboCategory.SelectedGuid = part.CategoryId;
                        this.txtDescription.Value = part.Description;

                        var env = this.GetBFEnvironment(this.CurrentUserContext);
                        this.ctbAmount.TaxStatusEnum = part.PurTaxStatusEnum;
                        this.ctbAmount.Value = part.PurAmount;
                        // Tax is recalculated from the part's tax status and purchase amount,
                        // using the box's current rate and previous tax amount.
                        this.ctbAmount.TaxAmount = env.CalculateTax(this.ctbAmount.TaxStatusEnum, this.ctbAmount.Value, this.ctbAmount.TaxRate, this.ctbAmount.TaxAmount);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first id returned by the search dialog is used, and only if that part can still
        /// be loaded.
        /// </summary>
        private void OnPartSearchSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                using (PartSearchDialog dlg = new PartSearchDialog(this.CurrentUserContext))
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (dlg.SelectedPartIds.Length > 0)
                    {
                        var part = this.GetBFPart(this.CurrentUserContext).SelectPart(dlg.SelectedPartIds[0]);
                        if (part != null)
                        {
                            this.cboPart.SelectedGuid = part.Id;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Edits to quantity and amount are passed on to listeners, but only outside Bind.
        /// </summary>
        private void OnQtyValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                this.OnValueChanged(sender, e);
            }
        }

        private void OnAmountValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                this.OnValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Runs on Leave rather than on every keystroke, so at most one vehicle lookup happens each
        /// time the box loses focus.
        /// </summary>
        private void OnStockNoLeave(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                int iVehicleNo = (int)this.decStockNo.Value;
                if (iVehicleNo > 0)
                {
                    if (this.CurrentInvoiceItem.Vehicle == null || this.CurrentInvoiceItem.Vehicle.StockNo != iVehicleNo)
                    {
                        var vehicle = this.GetBFVehicle(this.CurrentUserContext);
                        this.CurrentInvoiceItem.Vehicle = vehicle.SelectVehicle(iVehicleNo, false);
                        this.CurrentInvoiceItem.VehicleId = this.CurrentInvoiceItem.Vehicle != null ? this.CurrentInvoiceItem.Vehicle.VehicleId : Guid.Empty;

                        // A read-only vehicle is rejected with a message, and both the link and
                        // the box are cleared, so the caption below is emptied.
                        if (vehicle.IsVehicleReadOnly(this.CurrentInvoiceItem.Vehicle))
                        {
                            this.ShowMessage(Properties.Resources.VehicleBaseErrorReadOnly, Properties.Resources.VehicleBaseErrorReadOnlyTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            this.CurrentInvoiceItem.Vehicle = null;
                            this.CurrentInvoiceItem.VehicleId = Guid.Empty;
                            this.decStockNo.Value = this.decStockNo.BlankValue;
                        }
                    }
                }
                else
                {
                    this.CurrentInvoiceItem.Vehicle = null;
                    this.CurrentInvoiceItem.VehicleId = Guid.Empty;
                }

                if (this.CurrentInvoiceItem.Vehicle != null)
                {
                    this.lblVehicle.Caption = this.CurrentInvoiceItem.Vehicle.YearManuModelCaption;
                    // The dealership follows the vehicle only if that company is one of the
                    // combo's items. Otherwise the current dealership is kept.
                    if (this.cboDealership.Contains(this.CurrentInvoiceItem.Vehicle.CompanyId))
                    {
                        this.cboDealership.SelectedGuid = this.CurrentInvoiceItem.Vehicle.CompanyId;
                    }
                }
                else
                {
                    this.lblVehicle.Caption = string.Empty;
                }
            }
        }
    }
}
