/*
 * A view that edits one product's breakdown-insurance fields: variant, period count, excess, claim
 * limit, and purchase and sale amounts, each with currency, tax status and tax amount. The host
 * calls Initialize with the user context, then Bind to copy a DOProduct into the controls and Fill
 * to copy the controls back. Bind and Fill both ignore any object that is not a DOProduct. Fill
 * ends by passing the product to the trade facade's PopulateProduct, so that call works on the
 * values the user has just entered.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Edit view for one breakdown insurance product of a product family, hosted by the family
    /// wizard's breakdown insurance dialog (the view is not in the source; written from the dialog and
    /// the family's breakdown insurance list: variant, term, excess, claim limit, purchase cost and
    /// sale price).
    /// </summary>
    public class ProductFamilyBreakdownInsurance : AppViewBase
    {
        private AppTextBox textBoxProductVariant;
        private AppDecimalBox appDecimalBoxPeriodCount;
        private AppDecimalBox appDecimalBoxExcess;
        private AppDecimalBox appDecimalBoxClaimLimit;
        private AppCurrencyTaxBox currencyPurchase;
        private AppCurrencyTaxBox currencySale;
        private System.ComponentModel.IContainer components = null;

        public ProductFamilyBreakdownInsurance()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The single-line boxes are placed 30 pixels apart (y 3 to 93). The two currency boxes are
        /// 44 apart because each is 38 tall with its tax line. Period count uses precision 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxProductVariant = new AppTextBox();
            this.appDecimalBoxPeriodCount = new AppDecimalBox();
            this.appDecimalBoxExcess = new AppDecimalBox();
            this.appDecimalBoxClaimLimit = new AppDecimalBox();
            this.currencyPurchase = new AppCurrencyTaxBox();
            this.currencySale = new AppCurrencyTaxBox();
            this.SuspendLayout();
            // 
            // textBoxProductVariant
            // 
            this.textBoxProductVariant.Caption = "Product Variant";
            this.textBoxProductVariant.Location = new System.Drawing.Point(3, 3);
            this.textBoxProductVariant.Name = "textBoxProductVariant";
            this.textBoxProductVariant.Size = new System.Drawing.Size(420, 24);
            this.textBoxProductVariant.TabIndex = 0;
            // 
            // appDecimalBoxPeriodCount
            // 
            this.appDecimalBoxPeriodCount.Caption = "Period Count";
            this.appDecimalBoxPeriodCount.Location = new System.Drawing.Point(3, 33);
            this.appDecimalBoxPeriodCount.Name = "appDecimalBoxPeriodCount";
            this.appDecimalBoxPeriodCount.Precision = 0;
            this.appDecimalBoxPeriodCount.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxPeriodCount.TabIndex = 1;
            // 
            // appDecimalBoxExcess
            // 
            this.appDecimalBoxExcess.Caption = "Excess";
            this.appDecimalBoxExcess.Location = new System.Drawing.Point(3, 63);
            this.appDecimalBoxExcess.Name = "appDecimalBoxExcess";
            this.appDecimalBoxExcess.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxExcess.TabIndex = 2;
            // 
            // appDecimalBoxClaimLimit
            // 
            this.appDecimalBoxClaimLimit.Caption = "Claim Limit";
            this.appDecimalBoxClaimLimit.Location = new System.Drawing.Point(3, 93);
            this.appDecimalBoxClaimLimit.Name = "appDecimalBoxClaimLimit";
            this.appDecimalBoxClaimLimit.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxClaimLimit.TabIndex = 3;
            // 
            // currencyPurchase
            // 
            this.currencyPurchase.Caption = "Purchase Cost";
            this.currencyPurchase.Description = "Tax:";
            this.currencyPurchase.Location = new System.Drawing.Point(3, 123);
            this.currencyPurchase.Name = "currencyPurchase";
            this.currencyPurchase.ShowDescription = true;
            this.currencyPurchase.Size = new System.Drawing.Size(420, 38);
            this.currencyPurchase.TabIndex = 4;
            // 
            // currencySale
            // 
            this.currencySale.Caption = "Sale Price";
            this.currencySale.Description = "Tax:";
            this.currencySale.Location = new System.Drawing.Point(3, 167);
            this.currencySale.Name = "currencySale";
            this.currencySale.ShowDescription = true;
            this.currencySale.Size = new System.Drawing.Size(420, 38);
            this.currencySale.TabIndex = 5;
            // 
            // ProductFamilyBreakdownInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.currencySale);
            this.Controls.Add(this.currencyPurchase);
            this.Controls.Add(this.appDecimalBoxClaimLimit);
            this.Controls.Add(this.appDecimalBoxExcess);
            this.Controls.Add(this.appDecimalBoxPeriodCount);
            this.Controls.Add(this.textBoxProductVariant);
            this.Name = "ProductFamilyBreakdownInsurance";
            this.Size = new System.Drawing.Size(577, 227);
            this.ResumeLayout(false);
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            // The two currency boxes are the only child controls passed the user context here.
            base.Initialize(userContext);
            this.currencyPurchase.Initialize(userContext);
            this.currencySale.Initialize(userContext);
        }

        public override void Bind(DOBase doBase)
        {
            DOProduct product = doBase as DOProduct;
            if (product != null)
            {
                try
                {
                    // IsBinding is set while values load and is cleared in finally, so it is reset
                    // even if a property setter throws partway through.
                    IsBinding = true;
                    this.textBoxProductVariant.Value = product.ProductVariant;
                    this.appDecimalBoxPeriodCount.Value = product.PeriodCount;
                    this.appDecimalBoxExcess.Value = product.ExcessAmount;
                    this.appDecimalBoxClaimLimit.Value = product.ClaimLimit;
                    // Each currency box gets its tax status and currency before its amount and tax
                    // amount, purchase first and then sale.
                    this.currencyPurchase.TaxStatusEnum = product.PurTaxStatusEnum;
                    this.currencyPurchase.CurrencyId = product.PurCurrencyId;
                    this.currencyPurchase.Value = product.PurAmount;
                    this.currencyPurchase.TaxAmount = product.PurTaxAmount;
                    this.currencySale.TaxStatusEnum = product.SaleTaxStatusEnum;
                    this.currencySale.CurrencyId = product.SaleCurrencyId;
                    this.currencySale.Value = product.SaleAmount;
                    this.currencySale.TaxAmount = product.SaleTaxAmount;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOProduct product = doBase as DOProduct;
            if (product != null)
            {
                product.ProductVariant = this.textBoxProductVariant.Value;
                // The decimal box value is cast to int, which truncates toward zero, so 12.7 would
                // be stored as 12.
                product.PeriodCount = (int)this.appDecimalBoxPeriodCount.Value;
                product.ExcessAmount = this.appDecimalBoxExcess.Value;
                product.ClaimLimit = this.appDecimalBoxClaimLimit.Value;
                product.PurCurrencyId = this.currencyPurchase.CurrencyId;
                product.PurTaxStatusEnum = this.currencyPurchase.TaxStatusEnum;
                product.PurAmount = this.currencyPurchase.Value;
                product.PurTaxAmount = this.currencyPurchase.TaxAmount;
                product.SaleCurrencyId = this.currencySale.CurrencyId;
                product.SaleTaxStatusEnum = this.currencySale.TaxStatusEnum;
                product.SaleAmount = this.currencySale.Value;
                product.SaleTaxAmount = this.currencySale.TaxAmount;
                // PopulateProduct runs on a new trade facade built from the current context, after
                // every field has been written, so it sees all the edited values.
                this.GetBFTrade(CurrentUserContext).PopulateProduct(product);
            }
        }
    }
}
