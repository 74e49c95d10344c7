/*
 * A view that edits one product's payment-insurance fields: variant, period count, and purchase
 * and sale amounts entered as plain decimals labelled as percentages. Bind copies a DOProduct into
 * the four boxes under IsBinding, and Fill copies them back and then hands the product to the
 * trade facade's PopulateProduct. Both methods do nothing for an object that is not a DOProduct.
 * There is no Initialize override and there are no currency or tax fields.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Edit view for one payment insurance product of a product family, hosted by the family
    /// wizard's payment insurance dialog (the view is not in the source; written from the dialog and
    /// the family's payment insurance list: variant, term, purchase cost and sale price, both as
    /// percentages).
    /// </summary>
    public class ProductFamilyPaymentInsurance : AppViewBase
    {
        private AppTextBox textBoxProductVariant;
        private AppDecimalBox appDecimalBoxPeriodCount;
        private AppDecimalBox appDecimalBoxPurAmount;
        private AppDecimalBox appDecimalBoxSaleAmount;
        private System.ComponentModel.IContainer components = null;

        public ProductFamilyPaymentInsurance()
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
        /// Precision 4 on the two amount boxes allows values such as 3.2500. Period count uses
        /// precision 0, for whole periods.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxProductVariant = new AppTextBox();
            this.appDecimalBoxPeriodCount = new AppDecimalBox();
            this.appDecimalBoxPurAmount = new AppDecimalBox();
            this.appDecimalBoxSaleAmount = new AppDecimalBox();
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
            // appDecimalBoxPurAmount
            // 
            this.appDecimalBoxPurAmount.Caption = "Purchase Cost (%)";
            this.appDecimalBoxPurAmount.Location = new System.Drawing.Point(3, 63);
            this.appDecimalBoxPurAmount.Name = "appDecimalBoxPurAmount";
            this.appDecimalBoxPurAmount.Precision = 4;
            this.appDecimalBoxPurAmount.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxPurAmount.TabIndex = 2;
            // 
            // appDecimalBoxSaleAmount
            // 
            this.appDecimalBoxSaleAmount.Caption = "Sale Price (%)";
            this.appDecimalBoxSaleAmount.Location = new System.Drawing.Point(3, 93);
            this.appDecimalBoxSaleAmount.Name = "appDecimalBoxSaleAmount";
            this.appDecimalBoxSaleAmount.Precision = 4;
            this.appDecimalBoxSaleAmount.Size = new System.Drawing.Size(240, 24);
            this.appDecimalBoxSaleAmount.TabIndex = 3;
            // 
            // ProductFamilyPaymentInsurance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appDecimalBoxSaleAmount);
            this.Controls.Add(this.appDecimalBoxPurAmount);
            this.Controls.Add(this.appDecimalBoxPeriodCount);
            this.Controls.Add(this.textBoxProductVariant);
            this.Name = "ProductFamilyPaymentInsurance";
            this.Size = new System.Drawing.Size(577, 287);
            this.ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            DOProduct product = doBase as DOProduct;
            if (product != null)
            {
                try
                {
                    // The flag is cleared in finally, so a failing setter does not leave the view
                    // marked as binding.
                    IsBinding = true;
                    this.textBoxProductVariant.Value = product.ProductVariant;
                    this.appDecimalBoxPeriodCount.Value = product.PeriodCount;
                    this.appDecimalBoxPurAmount.Value = product.PurAmount;
                    this.appDecimalBoxSaleAmount.Value = product.SaleAmount;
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
                // The cast truncates toward zero, so 24.9 would be stored as 24.
                product.PeriodCount = (int)this.appDecimalBoxPeriodCount.Value;
                product.PurAmount = this.appDecimalBoxPurAmount.Value;
                product.SaleAmount = this.appDecimalBoxSaleAmount.Value;
                // This is called last, after all four values are written into the product.
                this.GetBFTrade(CurrentUserContext).PopulateProduct(product);
            }
        }
    }
}
