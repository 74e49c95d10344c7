/*
 * Shows and edits a sale's customer payment split and its finance arrangement in a WinForms view.
 * Bind copies a DOSale's two payment amounts and its DOSaleFinance into the controls, loading the
 * finance-company and term-period lists from business facades, and locks the inputs for a DorsaFen
 * sale. Fill and FillSaleFinance copy the values back. Edits raise named commands through
 * InvokeCommand, which first writes the controls into the held sale and then calls
 * OnCommandInvoked. The inherited IsBinding flag is shared state: it is set while controls are
 * loaded or a command runs, and every ValueChanged handler ignores events while it is set.
 */
namespace Welvorio.RichClient.MC3Controls.View.Sale {
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Resources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class PassengerQuotePayments : AppViewBase {
        private AppGroupBox grpCompany;
        private Panel pnlContainer;
        private AppDecimalBox ndcPayment1Amount;
        private AppDecimalBox ndcPayment2Amount;
        private AppComboBox cmbCompany;
        private AppDecimalBox ndcAmount;
        private AppButton btnCreateFinanceApplication;
        private AppGroupBox grpCustomer;
        private AppLabel lblFinTermRatePercent;
        private AppDecimalBox ndcFinTermRate;
        private AppComboBox cmbFinTermPeriodType;
        private AppDecimalBox ndcFinTermCount;
        private AppLabel lblFinFeeBasedOn;
        private AppCurrencyTaxBox ctbCostEstFinFee;
        private AppButton btnRecalculateFee;
        private AppButton btnUpdatePayment1;
        private AppButton btnUpdatePayment2;
        private AppButton btnLoadFinanceCompanyDefaults;
        private AppCurrencyTaxBox ctbCostReferralFinFee;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The sale last passed to Bind. InvokeCommand fills and dispatches only when it is set,
        /// and the update and recalculate buttons read it directly.
        /// </summary>
        private DOSale _sale;

        /// <summary>
        /// Images are assigned after InitializeComponent because that is where the buttons are
        /// created.
        /// </summary>
        public PassengerQuotePayments() {
            InitializeComponent();
            btnUpdatePayment2.SetImage(ClientImages.IconUpdate);
            btnUpdatePayment1.SetImage(ClientImages.IconUpdate);
            btnRecalculateFee.SetImage(ClientImages.IconUpdate);
            btnLoadFinanceCompanyDefaults.SetImage(ClientImages.IconFinanceRemove);
            btnCreateFinanceApplication.SetImage(ClientImages.IconFinanceApplication);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both group boxes dock to the top of pnlContainer. grpCustomer is added last, so it docks
        /// first and sits above grpCompany, which matches the 0x38 offset given to grpCompany. The
        /// finance amount, term count, period type and rate inputs all share
        /// FinanceTerms_ValueChanged.
        /// </summary>
        private void InitializeComponent() {
            this.grpCompany = new AppGroupBox();
            this.ctbCostReferralFinFee = new AppCurrencyTaxBox();
            this.btnLoadFinanceCompanyDefaults = new AppButton();
            this.btnCreateFinanceApplication = new AppButton();
            this.btnRecalculateFee = new AppButton();
            this.ctbCostEstFinFee = new AppCurrencyTaxBox();
            this.lblFinTermRatePercent = new AppLabel();
            this.ndcFinTermRate = new AppDecimalBox();
            this.cmbFinTermPeriodType = new AppComboBox();
            this.ndcFinTermCount = new AppDecimalBox();
            this.lblFinFeeBasedOn = new AppLabel();
            this.ndcAmount = new AppDecimalBox();
            this.cmbCompany = new AppComboBox();
            this.pnlContainer = new Panel();
            this.grpCustomer = new AppGroupBox();
            this.btnUpdatePayment1 = new AppButton();
            this.btnUpdatePayment2 = new AppButton();
            this.ndcPayment1Amount = new AppDecimalBox();
            this.ndcPayment2Amount = new AppDecimalBox();
            this.grpCompany.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.grpCustomer.SuspendLayout();
            base.SuspendLayout();
            this.grpCompany.Controls.Add(this.ctbCostReferralFinFee);
            this.grpCompany.Controls.Add(this.btnLoadFinanceCompanyDefaults);
            this.grpCompany.Controls.Add(this.btnCreateFinanceApplication);
            this.grpCompany.Controls.Add(this.btnRecalculateFee);
            this.grpCompany.Controls.Add(this.ctbCostEstFinFee);
            this.grpCompany.Controls.Add(this.lblFinTermRatePercent);
            this.grpCompany.Controls.Add(this.ndcFinTermRate);
            this.grpCompany.Controls.Add(this.cmbFinTermPeriodType);
            this.grpCompany.Controls.Add(this.ndcFinTermCount);
            this.grpCompany.Controls.Add(this.lblFinFeeBasedOn);
            this.grpCompany.Controls.Add(this.ndcAmount);
            this.grpCompany.Controls.Add(this.cmbCompany);
            this.grpCompany.Dock = DockStyle.Top;
            this.grpCompany.Location = new System.Drawing.Point(0, 0x38);
            this.grpCompany.Name = "grpCompany";
            this.grpCompany.Size = new System.Drawing.Size(0x2ba, 0x8a);
            this.grpCompany.TabIndex = 0;
            this.grpCompany.TabStop = false;
            this.grpCompany.Text = "Finance Company";
            this.ctbCostReferralFinFee.Caption = "Referral Cost";
            this.ctbCostReferralFinFee.CaptionWidth = 120;
            this.ctbCostReferralFinFee.Location = new System.Drawing.Point(0x16e, 0x53);
            this.ctbCostReferralFinFee.LockCurrency = true;
            this.ctbCostReferralFinFee.Name = "ctbCostReferralFinFee";
            this.ctbCostReferralFinFee.Size = new System.Drawing.Size(0x122, 0x16);
            this.ctbCostReferralFinFee.TabIndex = 9;
            this.ctbCostReferralFinFee.ValueChanged += new EventHandler(this.ctbCostReferralFinFee_ValueChanged);
            this.btnLoadFinanceCompanyDefaults.Caption = "Finance Company Defaults";
            this.btnLoadFinanceCompanyDefaults.Location = new System.Drawing.Point(20, 110);
            this.btnLoadFinanceCompanyDefaults.Name = "btnLoadFinanceCompanyDefaults";
            this.btnLoadFinanceCompanyDefaults.Size = new System.Drawing.Size(120, 0x16);
            this.btnLoadFinanceCompanyDefaults.TabIndex = 10;
            this.btnLoadFinanceCompanyDefaults.Click += new EventHandler(this.btnLoadFinanceCompanyDefaults_Click);
            this.btnCreateFinanceApplication.Anchor = AnchorStyles.Top|AnchorStyles.Right;
            this.btnCreateFinanceApplication.Caption = "Finance Application";
            this.btnCreateFinanceApplication.Location = new System.Drawing.Point(0x205, 0x6f);
            this.btnCreateFinanceApplication.Name = "btnCreateFinanceApplication";
            this.btnCreateFinanceApplication.Size = new System.Drawing.Size(0x8b, 0x16);
            this.btnCreateFinanceApplication.TabIndex = 11;
            this.btnCreateFinanceApplication.Click += new EventHandler(this.btnCreateFinanceApplication_Click);
            this.btnRecalculateFee.Location = new System.Drawing.Point(0x27a, 0x1c);
            this.btnRecalculateFee.Name = "btnRecalculateFee";
            this.btnRecalculateFee.Size = new System.Drawing.Size(0x16, 0x16);
            this.btnRecalculateFee.TabIndex = 2;
            this.btnRecalculateFee.Click += new EventHandler(this.btnRecalculateFee_Click);
            this.ctbCostEstFinFee.Caption = "Establishment Fee";
            this.ctbCostEstFinFee.CaptionWidth = 120;
            this.ctbCostEstFinFee.Location = new System.Drawing.Point(0x16e, 0x38);
            this.ctbCostEstFinFee.LockCurrency = true;
            this.ctbCostEstFinFee.Name = "ctbCostEstFinFee";
            this.ctbCostEstFinFee.Size = new System.Drawing.Size(0x122, 0x16);
            this.ctbCostEstFinFee.TabIndex = 8;
            this.ctbCostEstFinFee.ValueChanged += new EventHandler(this.ctbCostEstFinFee_ValueChanged);
            this.lblFinTermRatePercent.Caption = "as";
            this.lblFinTermRatePercent.Location = new System.Drawing.Point(0x126, 0x38);
            this.lblFinTermRatePercent.Name = "lblFinTermRatePercent";
            this.lblFinTermRatePercent.Size = new System.Drawing.Size(0x10, 0x16);
            this.lblFinTermRatePercent.TabIndex = 7;
            this.lblFinTermRatePercent.TabStop = false;
            this.lblFinTermRatePercent.TextAlign = ContentAlignment.TopRight;
            this.ndcFinTermRate.BlankValue = 0;
            this.ndcFinTermRate.Caption = "rate";
            this.ndcFinTermRate.CaptionWidth = 18;
            this.ndcFinTermRate.Location = new System.Drawing.Point(0xec, 0x38);
            this.ndcFinTermRate.Name = "ndcFinTermRate";
            this.ndcFinTermRate.Size = new System.Drawing.Size(0x38, 0x16);
            this.ndcFinTermRate.TabIndex = 6;
            this.ndcFinTermRate.TextBoxHeight = 20;
            this.ndcFinTermRate.ValueChanged += new EventHandler(this.FinanceTerms_ValueChanged);
            this.cmbFinTermPeriodType.Caption = "";
            this.cmbFinTermPeriodType.CaptionWidth = 0;
            this.cmbFinTermPeriodType.DropDownWidth = 0x5e;
            this.cmbFinTermPeriodType.Location = new System.Drawing.Point(140, 0x38);
            this.cmbFinTermPeriodType.Name = "cmbFinTermPeriodType";
            this.cmbFinTermPeriodType.Size = new System.Drawing.Size(0x5e, 0x16);
            this.cmbFinTermPeriodType.TabIndex = 5;
            this.cmbFinTermPeriodType.ValueChanged += new EventHandler(this.FinanceTerms_ValueChanged);
            this.ndcFinTermCount.BlankValue = 0;
            this.ndcFinTermCount.Caption = "";
            this.ndcFinTermCount.CaptionWidth = 0;
            this.ndcFinTermCount.Location = new System.Drawing.Point(0x54, 0x38);
            this.ndcFinTermCount.Name = "ndcFinTermCount";
            this.ndcFinTermCount.Precision = 0;
            this.ndcFinTermCount.Size = new System.Drawing.Size(50, 0x16);
            this.ndcFinTermCount.TabIndex = 4;
            this.ndcFinTermCount.TextBoxHeight = 20;
            this.ndcFinTermCount.ValueChanged += new EventHandler(this.FinanceTerms_ValueChanged);
            this.lblFinFeeBasedOn.Caption = "Fee based on";
            this.lblFinFeeBasedOn.Location = new System.Drawing.Point(20, 0x38);
            this.lblFinFeeBasedOn.Name = "lblFinFeeBasedOn";
            this.lblFinFeeBasedOn.Size = new System.Drawing.Size(0x2e, 0x16);
            this.lblFinFeeBasedOn.TabIndex = 3;
            this.lblFinFeeBasedOn.TabStop = false;
            this.ndcAmount.BlankValue = 0;
            this.ndcAmount.Caption = "Finance Amount";
            this.ndcAmount.CaptionWidth = 120;
            this.ndcAmount.Location = new System.Drawing.Point(0x16e, 0x1c);
            this.ndcAmount.Name = "ndcAmount";
            this.ndcAmount.Size = new System.Drawing.Size(0x108, 0x16);
            this.ndcAmount.TabIndex = 1;
            this.ndcAmount.TextBoxHeight = 0x18;
            this.ndcAmount.ValueChanged += new EventHandler(this.FinanceTerms_ValueChanged);
            this.cmbCompany.Caption = "Finance Company";
            this.cmbCompany.CaptionWidth = 120;
            this.cmbCompany.DropDownWidth = 170;
            this.cmbCompany.IncludeAddNew = true;
            this.cmbCompany.Location = new System.Drawing.Point(20, 0x1c);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(0x122, 0x16);
            this.cmbCompany.TabIndex = 0;
            this.cmbCompany.AddNewSelected += new EventHandler(this.cmbCompany_AddNewSelected);
            this.cmbCompany.ValueChanged += new EventHandler(this.cmbCompany_ValueChanged);
            this.pnlContainer.Controls.Add(this.grpCompany);
            this.pnlContainer.Controls.Add(this.grpCustomer);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(0x2ba, 0x1f5);
            this.pnlContainer.TabIndex = 0;
            this.grpCustomer.Controls.Add(this.btnUpdatePayment1);
            this.grpCustomer.Controls.Add(this.btnUpdatePayment2);
            this.grpCustomer.Controls.Add(this.ndcPayment1Amount);
            this.grpCustomer.Controls.Add(this.ndcPayment2Amount);
            this.grpCustomer.Dock = DockStyle.Top;
            this.grpCustomer.Location = new System.Drawing.Point(0, 0);
            this.grpCustomer.Name = "grpCustomer";
            this.grpCustomer.Size = new System.Drawing.Size(0x2ba, 0x38);
            this.grpCustomer.TabIndex = 0;
            this.grpCustomer.TabStop = false;
            this.grpCustomer.Text = "Customer";
            this.btnUpdatePayment1.Location = new System.Drawing.Point(0x120, 0x1b);
            this.btnUpdatePayment1.Name = "btnUpdatePayment1";
            this.btnUpdatePayment1.Size = new System.Drawing.Size(0x16, 0x16);
            this.btnUpdatePayment1.TabIndex = 1;
            this.btnUpdatePayment1.Click += new EventHandler(this.btnUpdatePayment1_Click);
            this.btnUpdatePayment2.Location = new System.Drawing.Point(0x27a, 0x1b);
            this.btnUpdatePayment2.Name = "btnUpdatePayment2";
            this.btnUpdatePayment2.Size = new System.Drawing.Size(0x16, 0x16);
            this.btnUpdatePayment2.TabIndex = 3;
            this.btnUpdatePayment2.Click += new EventHandler(this.btnUpdatePayment2_Click);
            this.ndcPayment1Amount.BlankValue = 0;
            this.ndcPayment1Amount.Caption = "Initial Payment";
            this.ndcPayment1Amount.CaptionWidth = 120;
            this.ndcPayment1Amount.Location = new System.Drawing.Point(20, 0x1c);
            this.ndcPayment1Amount.Name = "ndcPayment1Amount";
            this.ndcPayment1Amount.Size = new System.Drawing.Size(0x108, 0x16);
            this.ndcPayment1Amount.TabIndex = 0;
            this.ndcPayment1Amount.TextBoxHeight = 0x18;
            this.ndcPayment1Amount.ValueChanged += new EventHandler(this.ndcPayment1Amount_ValueChanged);
            this.ndcPayment2Amount.BlankValue = 0;
            this.ndcPayment2Amount.Caption = "Financed Amount";
            this.ndcPayment2Amount.CaptionWidth = 120;
            this.ndcPayment2Amount.Location = new System.Drawing.Point(0x16e, 0x1c);
            this.ndcPayment2Amount.Name = "ndcPayment2Amount";
            this.ndcPayment2Amount.Size = new System.Drawing.Size(0x108, 0x16);
            this.ndcPayment2Amount.TabIndex = 2;
            this.ndcPayment2Amount.TextBoxHeight = 0x18;
            this.ndcPayment2Amount.ValueChanged += new EventHandler(this.ndcPayment2Amount_ValueChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.Controls.Add(this.pnlContainer);
            base.Name = "PassengerQuotePayments";
            base.Size = new System.Drawing.Size(0x2ba, 0x1f5);
            this.grpCompany.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.grpCustomer.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private DOSale CurrentSale {
            get {
                return this._sale;
            }
            set {
                this._sale = value;
            }
        }

        /// <summary>
        /// The designer attributes list this under Application with a default of true. It only
        /// shows or hides the finance application button.
        /// </summary>
        [Category("Application"), DefaultValue(true), Browsable(true)]
        public bool FinanceApplicationVisible {
            get {
                return this.btnCreateFinanceApplication.Visible;
            }
            set {
                this.btnCreateFinanceApplication.Visible = value;
            }
        }

        /// <summary>
        /// Binding runs with IsBinding set, so assigning control values does not raise commands
        /// back out. Controls are re-enabled first, so a sale bound after a locked one starts
        /// editable. Input that is not a DOSale is ignored.
        /// </summary>
        public override void Bind(DOBase doBase) {
            DOSale component = doBase as DOSale;
            if (component != null) {
                try {
                    base.IsBinding = true;
                    this.CurrentSale = component;
                    this.ndcPayment1Amount.Value = component.Payment1Amount;
                    this.ndcPayment2Amount.Value = component.Payment2Amount;
                    this.SetControlsEnabled(true);
                    this.BindSaleFinance(component.SaleFinance);
                    // For a DorsaFen sale, editing stays locked unless the application
                    // status is withdrawn or declined.
                    if (this.CurrentSale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen) {
                        // The status is looked up once and stored on the sale object, so later
                        // binds of the same sale reuse it.
                        if (component.ExternalSystemStatus == null) {
                            BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
                            component.ExternalSystemStatus = bFEnvironment.SelectLookupExternal(component.ExternalSystemStatusId);
                        }
                        // The status Code goes through Convert.ToInt32 and is cast to the enum. A
                        // code that cannot convert throws, and the finally block still clears
                        // IsBinding.
                        DorsaFenApplicationStatusType finCentralAppStatusType = (DorsaFenApplicationStatusType) Convert.ToInt32(this.CurrentSale.ExternalSystemStatus.Code);
                        if (!this.CurrentSale.IsFinCentralWithdrawnDeclined(finCentralAppStatusType)) {
                            this.SetControlsEnabled(false);
                        }
                    }
                }
                finally {
                    base.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Toggles every input, button and label in both groups except btnCreateFinanceApplication,
        /// whose state is left as it is.
        /// </summary>
        private void SetControlsEnabled(bool enabled) {
            this.btnUpdatePayment2.Enabled = enabled;
            this.ndcPayment2Amount.Enabled = enabled;
            this.btnUpdatePayment1.Enabled = enabled;
            this.ndcPayment1Amount.Enabled = enabled;
            this.cmbCompany.Enabled = enabled;
            this.ndcAmount.Enabled = enabled;
            this.btnRecalculateFee.Enabled = enabled;
            this.ndcFinTermCount.Enabled = enabled;
            this.cmbFinTermPeriodType.Enabled = enabled;
            this.ndcFinTermRate.Enabled = enabled;
            this.ctbCostEstFinFee.Enabled = enabled;
            this.lblFinTermRatePercent.Enabled = enabled;
            this.lblFinFeeBasedOn.Enabled = enabled;
            this.btnLoadFinanceCompanyDefaults.Enabled = enabled;
            this.ctbCostReferralFinFee.Enabled = enabled;
        }

        /// <summary>
        /// A null saleFinance leaves every finance control with its previous values. This method
        /// does not set IsBinding itself; Bind and RecalculateFinance set it around the call. A
        /// caller that leaves IsBinding clear lets each assignment below raise a command.
        /// </summary>
        public void BindSaleFinance(DOSaleFinance saleFinance) {
            if (saleFinance != null) {
                BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
                DOConfigGeneral general = bFEnvironment.SelectConfigGeneral();
                BFCompany bFCompany = base.GetBFCompany(base.CurrentUserContext);
                DOBaseCollection suppliers = bFCompany.SelectSuppliers(SalesStatus.Finance, saleFinance.FinCompanyId, true);
                // The first load sets the whole list. Later loads only add suppliers whose Id is
                // not already present, so entries from earlier binds stay and the list never
                // shrinks.
                if (this.cmbCompany.CountItems() == 0) {
                    this.cmbCompany.SetItems(suppliers);
                }
                else {
                    foreach (DOContactBase item in suppliers) {
                        if (!this.cmbCompany.Contains(item.Id)) {
                            this.cmbCompany.AddItem(item);
                        }
                    }
                }
                // The period list is rebuilt on every call, passing the sale's current period id
                // and the listed codes to the filter.
                this.cmbFinTermPeriodType.SetItems(bFEnvironment.FilterLookupInternalCollection(bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleFinTermPeriod, saleFinance.FinTermPeriodId, false), new int[] {
                    0,
                    1010,
                    1014,
                    1020
                }));
                // Both lists are loaded before these selections, so SelectedGuid can match an
                // existing item.
                this.cmbCompany.SelectedGuid = saleFinance.FinCompanyId;
                this.ndcAmount.Value = saleFinance.FinAmount;
                this.ndcFinTermCount.Value = saleFinance.FinTermCount;
                this.cmbFinTermPeriodType.SelectedGuid = saleFinance.FinTermPeriodId;
                this.ndcFinTermRate.Value = saleFinance.FinTermRate;
                this.ctbCostEstFinFee.Initialize(base.CurrentUserContext);
                // Both fee boxes take the base currency from the general config, not a currency
                // stored on the sale finance.
                this.ctbCostEstFinFee.CurrencyId = general.BaseCurrencyId;
                this.ctbCostEstFinFee.TaxStatusEnum = saleFinance.CostEstTaxStatusEnum;
                this.ctbCostEstFinFee.TaxRate = saleFinance.CostEstTaxRate;
                this.ctbCostEstFinFee.Value = saleFinance.CostEstFee;
                this.ctbCostEstFinFee.TaxAmount = saleFinance.CostEstTaxAmount;
                this.ctbCostReferralFinFee.Initialize(base.CurrentUserContext);
                this.ctbCostReferralFinFee.CurrencyId = general.BaseCurrencyId;
                this.ctbCostReferralFinFee.TaxStatusEnum = saleFinance.CostReferralTaxStatusEnum;
                this.ctbCostReferralFinFee.TaxRate = saleFinance.CostReferralTaxRate;
                this.ctbCostReferralFinFee.Value = saleFinance.CostReferralFee;
                this.ctbCostReferralFinFee.TaxAmount = saleFinance.CostReferralTaxAmount;
            }
        }

        /// <summary>
        /// Copies only the term and fee fields; the company, finance amount and currency are left
        /// untouched. There is no null check and no IsBinding change here. When this is called from
        /// a CommandInvoked handler, InvokeCommand already has IsBinding set, so these assignments
        /// raise no further commands.
        /// </summary>
        public void BindSaleFinanceCompanyDefaults(DOSaleFinance saleFinance) {
            this.ndcFinTermCount.Value = saleFinance.FinTermCount;
            this.cmbFinTermPeriodType.SelectedGuid = saleFinance.FinTermPeriodId;
            this.ndcFinTermRate.Value = saleFinance.FinTermRate;
            this.ctbCostEstFinFee.TaxStatusEnum = saleFinance.CostEstTaxStatusEnum;
            this.ctbCostEstFinFee.TaxRate = saleFinance.CostEstTaxRate;
            this.ctbCostEstFinFee.Value = saleFinance.CostEstFee;
            this.ctbCostEstFinFee.TaxAmount = saleFinance.CostEstTaxAmount;
            this.ctbCostReferralFinFee.TaxStatusEnum = saleFinance.CostReferralTaxStatusEnum;
            this.ctbCostReferralFinFee.TaxRate = saleFinance.CostReferralTaxRate;
            this.ctbCostReferralFinFee.Value = saleFinance.CostReferralFee;
            this.ctbCostReferralFinFee.TaxAmount = saleFinance.CostReferralTaxAmount;
        }

        /// <summary>
        /// Mirrors Bind for the payment amounts. The finance fields go through FillSaleFinance,
        /// which skips a null SaleFinance.
        /// </summary>
        public override void Fill(DOBase doBase) {
            DOSale component = doBase as DOSale;
            if (component != null) {
                component.Payment1Amount = this.ndcPayment1Amount.Value;
                component.Payment2Amount = this.ndcPayment2Amount.Value;
                this.FillSaleFinance(component.SaleFinance);
            }
        }

        public void FillSaleFinance(DOSaleFinance saleFinance) {
            if (saleFinance != null) {
                saleFinance.FinCompanyId = this.cmbCompany.SelectedGuid;
                saleFinance.FinAmount = this.ndcAmount.Value;
                // The cast truncates toward zero, so 12.7 becomes 12. Values outside the int range
                // throw OverflowException. The designer's Precision of 0 normally keeps the entry
                // whole.
                saleFinance.FinTermCount = (int) this.ndcFinTermCount.Value;
                saleFinance.FinTermPeriodId = this.cmbFinTermPeriodType.SelectedGuid;
                saleFinance.FinTermRate = this.ndcFinTermRate.Value;
                saleFinance.CostEstTaxStatusEnum = this.ctbCostEstFinFee.TaxStatusEnum;
                saleFinance.CostEstTaxRate = this.ctbCostEstFinFee.TaxRate;
                saleFinance.CostEstFee = this.ctbCostEstFinFee.Value;
                saleFinance.CostEstTaxAmount = this.ctbCostEstFinFee.TaxAmount;
                saleFinance.CostReferralTaxStatusEnum = this.ctbCostReferralFinFee.TaxStatusEnum;
                saleFinance.CostReferralTaxRate = this.ctbCostReferralFinFee.TaxRate;
                saleFinance.CostReferralFee = this.ctbCostReferralFinFee.Value;
                saleFinance.CostReferralTaxAmount = this.ctbCostReferralFinFee.TaxAmount;
            }
        }

        /// <summary>
        /// Passes Guid.Empty as the item id, for commands that carry no item.
        /// </summary>
        private void InvokeCommand(string commandName) {
            this.InvokeCommand(commandName, Guid.Empty);
        }

        /// <summary>
        /// If IsBinding is already set, the command is dropped. This stops commands being raised
        /// while binding, or when a running command's handler changes control values. Fill runs
        /// first so handlers see the current control values in CurrentSale. With no sale bound,
        /// nothing is raised.
        /// </summary>
        private void InvokeCommand(string commandName, Guid itemId) {
            if (!base.IsBinding) {
                try {
                    base.IsBinding = true;
                    if (this.CurrentSale != null) {
                        this.Fill(this.CurrentSale);
                        CommandEventArgs e = new CommandEventArgs(commandName, itemId);
                        base.OnCommandInvoked(this, e);
                    }
                }
                finally {
                    base.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Same flow, but it carries a DOBase item instead of an id. The company combo uses it to
        /// send its selected item.
        /// </summary>
        private void InvokeCommand(string commandName, DOBase itemValue) {
            if (!base.IsBinding) {
                try {
                    base.IsBinding = true;
                    if (this.CurrentSale != null) {
                        this.Fill(this.CurrentSale);
                        CommandEventArgs e = new CommandEventArgs(commandName, itemValue);
                        base.OnCommandInvoked(this, e);
                    }
                }
                finally {
                    base.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Copies the finance controls into the sale, and BFTrade.CalculateFinanceAmount
        /// recalculates using the base currency and Exempt tax status. It then rebinds the finance
        /// controls under IsBinding so the new values do not fire PropertyChanged. Payment amounts
        /// are not touched, and no command is raised here.
        /// </summary>
        private void RecalculateFinance() {
            this.FillSaleFinance(this.CurrentSale.SaleFinance);
            BFEnvironment bFEnvironment = base.GetBFEnvironment(base.CurrentUserContext);
            DOConfigGeneral general = bFEnvironment.SelectConfigGeneral();
            BFTrade bFTrade = base.GetBFTrade(base.CurrentUserContext);
            bFTrade.CalculateFinanceAmount(this.CurrentSale, general.BaseCurrency, TaxStatusEnum.Exempt);
            try {
                base.IsBinding = true;
                this.BindSaleFinance(this.CurrentSale.SaleFinance);
            }
            finally {
                base.IsBinding = false;
            }
        }

        /// <summary>
        /// This IsBinding test repeats the one inside InvokeCommand; either way, changes made
        /// during binding raise nothing.
        /// </summary>
        private void ndcPayment2Amount_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        /// <summary>
        /// Adds the sale's unallocated balance to the financed amount, with a floor of zero. For
        /// example, 500 with an unallocated balance of -700 gives -200, which becomes 0; with 300
        /// it gives 800. Setting the value fires ndcPayment2Amount_ValueChanged, which raises
        /// PropertyChanged.
        /// </summary>
        private void btnUpdatePayment2_Click(object sender, EventArgs e) {
            decimal num1 = this.ndcPayment2Amount.Value + this.CurrentSale.SummaryBalanceUnallocated;
            if (num1 < 0) {
                num1 = 0M;
            }
            this.ndcPayment2Amount.Value = num1;
        }

        private void ndcPayment1Amount_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        /// <summary>
        /// Same rule as the financed amount, applied to the initial payment: 200 with -50
        /// unallocated gives 150.
        /// </summary>
        private void btnUpdatePayment1_Click(object sender, EventArgs e) {
            decimal num1 = this.ndcPayment1Amount.Value + this.CurrentSale.SummaryBalanceUnallocated;
            if (num1 < 0) {
                num1 = 0M;
            }
            this.ndcPayment1Amount.Value = num1;
        }

        /// <summary>
        /// Sends the selected company item with the command, not just its id.
        /// </summary>
        private void cmbCompany_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("CostEstSupplierChanged", this.cmbCompany.SelectedValue);
            }
        }

        /// <summary>
        /// Shared by the finance amount, term count, period type and rate inputs.
        /// </summary>
        private void FinanceTerms_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        /// <summary>
        /// Runs the recalculate-then-notify cycle twice. The sale object is shared, so the second
        /// recalculation starts from whatever the first PropertyChanged handlers left in
        /// CurrentSale.
        /// </summary>
        private void btnRecalculateFee_Click(object sender, EventArgs e) {
            this.RecalculateFinance();
            this.InvokeCommand("PropertyChanged");
            this.RecalculateFinance();
            this.InvokeCommand("PropertyChanged");
        }

        private void ctbCostEstFinFee_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        private void ctbCostReferralFinFee_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        private void Control_ValueChanged(object sender, EventArgs e) {
            if (!base.IsBinding) {
                this.InvokeCommand("PropertyChanged");
            }
        }

        /// <summary>
        /// Choosing the combo's add-new entry raises AppSelectCompanyBase with Guid.Empty as the
        /// item id.
        /// </summary>
        private void cmbCompany_AddNewSelected(object sender, EventArgs e) {
            this.InvokeCommand("AppSelectCompanyBase");
        }

        /// <summary>
        /// Sends the currently selected company's Guid as the item id.
        /// </summary>
        private void btnLoadFinanceCompanyDefaults_Click(object sender, EventArgs e) {
            this.InvokeCommand("LoadFinanceCompanyDefaults", this.cmbCompany.SelectedGuid);
        }

        /// <summary>
        /// Raised with no item id, after the current control values are filled into the sale.
        /// </summary>
        private void btnCreateFinanceApplication_Click(object sender, EventArgs e) {
            this.InvokeCommand("CreateFinanceApplication");
        }
    }
}
