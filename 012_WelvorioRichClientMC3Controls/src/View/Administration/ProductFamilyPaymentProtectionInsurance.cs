/*
 * Edits the sale settings of a DOProduct. Bind copies the product's values into a fixed grid of
 * text, decimal and combo boxes. Fill copies them back and then passes the product to
 * BFTrade.PopulateProduct. Tax status lists come from BFEnvironment through SelectTaxStatus. A
 * status change in two of the combos runs ManageSaleComTaxes, which enables, disables or hides the
 * paired tax amount box. The shared IsBinding flag keeps that from running while Bind fills the
 * controls.
 */
using System;
using System.ComponentModel;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class ProductFamilyPaymentProtectionInsurance : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
    {
        #region Form Overrides

        public ProductFamilyPaymentProtectionInsurance()
            : base()
        {
            // Controls are created here, so they exist before any Bind or Fill call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // does work.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Private

        #region Components

        Welvorio.RichClient.MC3Controls.View.Base.AppTextBox textBoxProductVariant;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxPeriodCount;
        Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboBoxSaleCurrency;
        Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboBoxSaleTaxStatus;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxSaleComAmount;
        Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel1;

        private System.ComponentModel.IContainer components = null;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxSaleAmount;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxTaxAmount;
        Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboBoxSaleComTaxStatus;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel2;
        Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboBoxSaleBenefitTaxStatus;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel3;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxSaleComAmountTax;
        Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDecimalBoxSaleJointFactor;
        #endregion

        /// <summary>
        /// Controls sit in a 420-pixel column, in 24-pixel rows at y = 3, 33, 63, 93, 123, 152 and
        /// 182. TabIndex runs 0 to 13 across that grid, and layout stays suspended until every
        /// control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxProductVariant = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.appDecimalBoxPeriodCount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.comboBoxSaleCurrency = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.comboBoxSaleBenefitTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appDecimalBoxSaleComAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appDecimalBoxSaleAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appDecimalBoxSaleComAmountTax = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appDecimalBoxTaxAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.comboBoxSaleTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.comboBoxSaleComTaxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appLabel3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appDecimalBoxSaleJointFactor = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.SuspendLayout();
            this.textBoxProductVariant.Caption = "Product Variant";
            this.textBoxProductVariant.Location = new System.Drawing.Point(3, 3);
            this.textBoxProductVariant.Name = "textBoxProductVariant";
            this.textBoxProductVariant.Size = new System.Drawing.Size(420, 24);
            this.textBoxProductVariant.TabIndex = 0;

            this.appDecimalBoxPeriodCount.Caption = "Period Count";
            this.appDecimalBoxPeriodCount.Location = new System.Drawing.Point(3, 33);
            this.appDecimalBoxPeriodCount.Name = "appDecimalBoxPeriodCount";
            this.appDecimalBoxPeriodCount.Precision = 0;
            this.appDecimalBoxPeriodCount.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxPeriodCount.TabIndex = 1;
            this.appDecimalBoxPeriodCount.TextBoxHeight = 20;

            this.comboBoxSaleCurrency.Caption = "Currency";
            this.comboBoxSaleCurrency.Location = new System.Drawing.Point(249, 33);
            this.comboBoxSaleCurrency.Name = "comboBoxSaleCurrency";
            this.comboBoxSaleCurrency.ShowCaption = false;
            this.comboBoxSaleCurrency.Size = new System.Drawing.Size(174, 24);
            this.comboBoxSaleCurrency.TabIndex = 2;

            this.comboBoxSaleBenefitTaxStatus.Caption = "Sale Benefit Tax";
            this.comboBoxSaleBenefitTaxStatus.Location = new System.Drawing.Point(3, 152);
            this.comboBoxSaleBenefitTaxStatus.Name = "comboBoxSaleBenefitTaxStatus";
            this.comboBoxSaleBenefitTaxStatus.Size = new System.Drawing.Size(292, 24);
            this.comboBoxSaleBenefitTaxStatus.TabIndex = 10;
            this.comboBoxSaleBenefitTaxStatus.ValueChanged += new System.EventHandler(this.comboBoxSaleBenefitTaxStatus_ValueChanged);

            this.appDecimalBoxSaleComAmount.Caption = "Sale Com Amount";
            this.appDecimalBoxSaleComAmount.Location = new System.Drawing.Point(3, 123);
            this.appDecimalBoxSaleComAmount.Name = "appDecimalBoxSaleComAmount";
            this.appDecimalBoxSaleComAmount.Size = new System.Drawing.Size(200, 24);
            this.appDecimalBoxSaleComAmount.TabIndex = 8;
            this.appDecimalBoxSaleComAmount.TextBoxHeight = 20;

            this.appLabel1.Caption = "appLabel1";
            this.appLabel1.Location = new System.Drawing.Point(209, 127);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Size = new System.Drawing.Size(214, 18);
            this.appLabel1.TabIndex = 9;
            this.appLabel1.TabStop = false;

            this.appDecimalBoxSaleAmount.Caption = "Sale Amount";
            this.appDecimalBoxSaleAmount.Location = new System.Drawing.Point(3, 63);
            this.appDecimalBoxSaleAmount.Name = "appDecimalBoxSaleAmount";
            this.appDecimalBoxSaleAmount.Precision = 4;
            this.appDecimalBoxSaleAmount.Size = new System.Drawing.Size(200, 24);
            this.appDecimalBoxSaleAmount.TabIndex = 3;
            this.appDecimalBoxSaleAmount.TextBoxHeight = 20;

            this.appDecimalBoxSaleComAmountTax.Caption = "Sale Tax Amount";
            this.appDecimalBoxSaleComAmountTax.CaptionWidth = 62;
            this.appDecimalBoxSaleComAmountTax.Location = new System.Drawing.Point(301, 152);
            this.appDecimalBoxSaleComAmountTax.Name = "appDecimalBoxSaleComAmountTax";
            this.appDecimalBoxSaleComAmountTax.Precision = 4;
            this.appDecimalBoxSaleComAmountTax.Size = new System.Drawing.Size(122, 24);
            this.appDecimalBoxSaleComAmountTax.TabIndex = 11;
            this.appDecimalBoxSaleComAmountTax.TextBoxHeight = 20;

            this.appDecimalBoxTaxAmount.Caption = "Sale Tax Amount";
            this.appDecimalBoxTaxAmount.CaptionWidth = 62;
            this.appDecimalBoxTaxAmount.Location = new System.Drawing.Point(301, 93);
            this.appDecimalBoxTaxAmount.Name = "appDecimalBoxTaxAmount";
            this.appDecimalBoxTaxAmount.Precision = 4;
            this.appDecimalBoxTaxAmount.Size = new System.Drawing.Size(122, 24);
            this.appDecimalBoxTaxAmount.TabIndex = 7;
            this.appDecimalBoxTaxAmount.TextBoxHeight = 20;

            this.comboBoxSaleTaxStatus.Caption = "Sale Tax";
            this.comboBoxSaleTaxStatus.CaptionWidth = 60;
            this.comboBoxSaleTaxStatus.Location = new System.Drawing.Point(235, 63);
            this.comboBoxSaleTaxStatus.Name = "comboBoxSaleTaxStatus";
            this.comboBoxSaleTaxStatus.Size = new System.Drawing.Size(188, 24);
            this.comboBoxSaleTaxStatus.TabIndex = 5;

            this.appLabel2.Caption = "appLabel2";
            this.appLabel2.Location = new System.Drawing.Point(209, 67);
            this.appLabel2.Name = "appLabel2";
            this.appLabel2.Size = new System.Drawing.Size(20, 18);
            this.appLabel2.TabIndex = 4;
            this.appLabel2.TabStop = false;

            this.comboBoxSaleComTaxStatus.Caption = "Sale Com Tax";
            this.comboBoxSaleComTaxStatus.Location = new System.Drawing.Point(3, 93);
            this.comboBoxSaleComTaxStatus.Name = "comboBoxSaleComTaxStatus";
            this.comboBoxSaleComTaxStatus.Size = new System.Drawing.Size(292, 24);
            this.comboBoxSaleComTaxStatus.TabIndex = 6;
            this.comboBoxSaleComTaxStatus.ValueChanged += new System.EventHandler(this.comboBoxSaleTaxStatus_ValueChanged);

            this.appLabel3.Caption = "appLabel3";
            this.appLabel3.Location = new System.Drawing.Point(209, 186);
            this.appLabel3.Name = "appLabel3";
            this.appLabel3.Size = new System.Drawing.Size(20, 18);
            this.appLabel3.TabIndex = 13;
            this.appLabel3.TabStop = false;

            this.appDecimalBoxSaleJointFactor.Caption = "Sale Joint Factor";
            this.appDecimalBoxSaleJointFactor.Location = new System.Drawing.Point(3, 182);
            this.appDecimalBoxSaleJointFactor.Name = "appDecimalBoxSaleJointFactor";
            this.appDecimalBoxSaleJointFactor.Precision = 4;
            this.appDecimalBoxSaleJointFactor.Size = new System.Drawing.Size(200, 24);
            this.appDecimalBoxSaleJointFactor.TabIndex = 12;
            this.appDecimalBoxSaleJointFactor.TextBoxHeight = 20;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appLabel3);
            this.Controls.Add(this.appDecimalBoxSaleJointFactor);
            this.Controls.Add(this.appDecimalBoxTaxAmount);
            this.Controls.Add(this.comboBoxSaleTaxStatus);
            this.Controls.Add(this.appLabel2);
            this.Controls.Add(this.comboBoxSaleComTaxStatus);
            this.Controls.Add(this.appDecimalBoxSaleComAmountTax);
            this.Controls.Add(this.appDecimalBoxSaleAmount);
            this.Controls.Add(this.appLabel1);
            this.Controls.Add(this.appDecimalBoxSaleComAmount);
            this.Controls.Add(this.comboBoxSaleBenefitTaxStatus);
            this.Controls.Add(this.comboBoxSaleCurrency);
            this.Controls.Add(this.appDecimalBoxPeriodCount);
            this.Controls.Add(this.textBoxProductVariant);
            this.Name = "ProductFamilyPaymentProtectionInsurance";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public

        /// <summary>
        /// Shows the product: its variant, term and sale amounts, the currency and the tax statuses
        /// (the lists hold the statuses, with the product's own even when inactive).
        /// </summary>
        public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
        {
            Welvorio.Package.Core.DataObjects.DOProduct product = doBase as Welvorio.Package.Core.DataObjects.DOProduct;
            if (product != null)
            {
                try
                {
                    // The flag is raised first because SetItems and SelectedGuid below can raise
                    // ValueChanged. Without it, ManageSaleComTaxes would replace the bound tax
                    // amounts with the base tax rate. The finally block clears the flag even if a
                    // lookup throws.
                    IsBinding = true;
                    Welvorio.Package.Core.BusinessFacade.BFEnvironment environment = GetBFEnvironment(CurrentUserContext);
                    this.textBoxProductVariant.Value = product.ProductVariant;
                    this.appDecimalBoxPeriodCount.Value = product.PeriodCount;
                    // The currency list is built around the product's own currency id, so the next
                    // line can select it.
                    this.comboBoxSaleCurrency.SetItems(environment.SelectCurrencies(product.SaleCurrencyId, false));
                    this.comboBoxSaleCurrency.SelectedGuid = product.SaleCurrencyId;
                    this.appDecimalBoxSaleAmount.Value = product.SaleAmount;
                    SelectTaxStatus(this.comboBoxSaleTaxStatus, environment, product.SaleTaxStatusEnum);
                    // The sale tax and sale com tax combos are both loaded from SaleTaxStatusEnum.
                    // The benefit combo further down uses SaleComTaxStatusEnum.
                    SelectTaxStatus(this.comboBoxSaleComTaxStatus, environment, product.SaleTaxStatusEnum);
                    this.appDecimalBoxTaxAmount.Value = product.SaleTaxAmount;
                    this.appDecimalBoxSaleComAmount.Value = product.SaleComAmount;
                    SelectTaxStatus(this.comboBoxSaleBenefitTaxStatus, environment, product.SaleComTaxStatusEnum);
                    this.appDecimalBoxSaleComAmountTax.Value = product.SaleComTaxAmount;
                    this.appDecimalBoxSaleJointFactor.Value = product.JointFactor;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private static void SelectTaxStatus(Welvorio.RichClient.MC3Controls.View.Base.AppComboBox combo, Welvorio.Package.Core.BusinessFacade.BFEnvironment environment, Welvorio.Package.Core.DataObjects.TaxStatusEnum taxStatusEnum)
        {
            GarveRo.Core.DataObjects.DOBaseCollection taxStatuses = environment.SelectTaxStatus(taxStatusEnum, false);
            combo.SetItems(taxStatuses);
            // Only the first entry whose enum equals the requested one is selected. For example,
            // Exempt selects the Id of the first Exempt entry. If none matches, the selection is
            // left as SetItems set it.
            Welvorio.Package.Core.DataObjects.DOTaxStatus selected = taxStatuses.GetFirstItem<Welvorio.Package.Core.DataObjects.DOTaxStatus>(item => item.TaxStatusEnum == taxStatusEnum);
            if (selected != null)
            {
                combo.SelectedGuid = selected.Id;
            }
        }

        /// <summary>
        /// Fill selected product variant.
        /// </summary>
        /// <param name="doBase">$M$ Product. DOProduct M</param>
        public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
        {
            Welvorio.Package.Core.DataObjects.DOProduct _DOProduct = doBase as Welvorio.Package.Core.DataObjects.DOProduct;
            if (_DOProduct != null)
            {
                Welvorio.Package.Core.BusinessFacade.BFTrade _BFTrade = this.GetBFTrade(CurrentUserContext);

                _DOProduct.ProductVariant = this.textBoxProductVariant.Value;
                // Casting the decimal to int drops any fraction, so 12.9 becomes 12. A value
                // outside the int range throws OverflowException.
                _DOProduct.PeriodCount = (int)this.appDecimalBoxPeriodCount.Value;
                _DOProduct.SaleAmount = this.appDecimalBoxSaleAmount.Value;
                _DOProduct.SaleCurrencyId = this.comboBoxSaleCurrency.SelectedGuid;

                // The sale com tax combo supplies SaleTaxStatusEnum. A DOTaxStatus must be
                // selected, because the value is dereferenced directly.
                Welvorio.Package.Core.DataObjects.DOTaxStatus _DOTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)this.comboBoxSaleComTaxStatus.SelectedValue;
                _DOProduct.SaleTaxStatusEnum = _DOTaxStatus.TaxStatusEnum;
                _DOProduct.SaleTaxAmount = this.appDecimalBoxTaxAmount.Value;

                _DOProduct.SaleComAmount = this.appDecimalBoxSaleComAmount.Value;

                // The benefit combo supplies SaleComTaxStatusEnum, which pairs with
                // SaleComTaxAmount on the next line.
                Welvorio.Package.Core.DataObjects.DOTaxStatus _DOTaxStatus1 = (Welvorio.Package.Core.DataObjects.DOTaxStatus)this.comboBoxSaleBenefitTaxStatus.SelectedValue;
                _DOProduct.SaleComTaxStatusEnum = _DOTaxStatus1.TaxStatusEnum;
                _DOProduct.SaleComTaxAmount = this.appDecimalBoxSaleComAmountTax.Value;

                _DOProduct.JointFactor = this.appDecimalBoxSaleJointFactor.Value;

                // This call comes after every field is copied, so PopulateProduct sees the edited
                // values.
                _BFTrade.PopulateProduct(_DOProduct);
            }

        }

        /// <summary>
        /// This handler is wired to comboBoxSaleComTaxStatus and drives appDecimalBoxTaxAmount.
        /// </summary>
        private void comboBoxSaleTaxStatus_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                this.ManageSaleComTaxes(comboBoxSaleComTaxStatus, appDecimalBoxTaxAmount);
            }
        }

        /// <summary>
        /// The benefit combo drives appDecimalBoxSaleComAmountTax through the same logic.
        /// </summary>
        private void comboBoxSaleBenefitTaxStatus_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                this.ManageSaleComTaxes(comboBoxSaleBenefitTaxStatus, appDecimalBoxSaleComAmountTax);
            }
        }

        /// <summary>
        /// Two independent checks run in turn: first whether the amount is editable, then whether
        /// it is visible. Inclusive leaves the box enabled and shown. Exempt resets it to
        /// BaseTaxRate, disables it and hides it. A status in neither list is reset and disabled
        /// but stays visible.
        /// </summary>
        private void ManageSaleComTaxes(Welvorio.RichClient.MC3Controls.View.Base.AppComboBox comboTaxStatus, Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox textAmountComTax)
        {
            Welvorio.Package.Core.DataObjects.DOTaxStatus _DOProductTaxStatus = (Welvorio.Package.Core.DataObjects.DOTaxStatus)comboTaxStatus.SelectedValue;

            if (_DOProductTaxStatus.TaxStatusEnum == Welvorio.Package.Core.DataObjects.TaxStatusEnum.Inclusive || _DOProductTaxStatus.TaxStatusEnum == Welvorio.Package.Core.DataObjects.TaxStatusEnum.Exclusive)
            {
                textAmountComTax.Enabled = true;
            }
            else
            {
                // The configuration is read on every change, and its BaseTaxRate overwrites
                // whatever the user had typed.
                Welvorio.Package.Core.DataObjects.DOConfigGeneral _DOConfigGeneral = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
                textAmountComTax.Value = _DOConfigGeneral.BaseTaxRate;
                textAmountComTax.Enabled = false;
            }

            if (_DOProductTaxStatus.TaxStatusEnum == Welvorio.Package.Core.DataObjects.TaxStatusEnum.Exempt ||
                _DOProductTaxStatus.TaxStatusEnum == Welvorio.Package.Core.DataObjects.TaxStatusEnum.Zero ||
                _DOProductTaxStatus.TaxStatusEnum == Welvorio.Package.Core.DataObjects.TaxStatusEnum.NotRegistered)
            {
                textAmountComTax.Visible = false;
            }
            else
            {
                textAmountComTax.Visible = true;
            }
        }

        #endregion

      #endregion //Form Overrides
    }
}
