/*
 * Asks which finance company the vehicle is financed through, offering only the companies that the
 * dealer's products support. Bind asks BFDealerzone for the sale product's finance companies. If
 * any come back, it loads and enables the combo; if none do, it disables the combo with a caption
 * saying none match. Fill copies the chosen entry into SelectedItem, and a hosting form reads the
 * answer from there. Both methods do nothing for objects that are not a DOSaleProduct.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductQualifyFinanceCompany : AppViewBase
    {
        private AppComboBox FinanceCompany;
        private AppLabel CaptionLabel;
        private IContainer components;
        /// <summary>
        /// Holds a choice only after Fill runs. Until then it keeps whatever was last assigned,
        /// which is null from the hosting form's layout code.
        /// </summary>
        private DOLookupExternal _SelectedItem;
        public PassengerSaleProductQualifyFinanceCompany()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            FinanceCompany = new AppComboBox();
            CaptionLabel = new AppLabel();
            SuspendLayout();
            // 
            // FinanceCompany
            // 
            FinanceCompany.Caption = "Finance Company";
            FinanceCompany.Location = new System.Drawing.Point(3, 27);
            FinanceCompany.Name = "FinanceCompany";
            FinanceCompany.Size = new System.Drawing.Size(340, 22);
            FinanceCompany.TabIndex = 1;
            // 
            // CaptionLabel
            // 
            CaptionLabel.Caption = "DEALER HAS THE FOLLOWING PROVIDERS SETUP:";
            CaptionLabel.Location = new System.Drawing.Point(3, 3);
            CaptionLabel.Name = "CaptionLabel";
            CaptionLabel.Size = new System.Drawing.Size(337, 18);
            CaptionLabel.TabIndex = 0;
            CaptionLabel.TabStop = false;
            // 
            // PassengerSaleProductQualifyFinanceCompany
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(CaptionLabel);
            Controls.Add(FinanceCompany);
            Name = "PassengerSaleProductQualifyFinanceCompany";
            Size = new System.Drawing.Size(577, 339);
            ResumeLayout(false);
        }

        public DOLookupExternal SelectedItem
        {
            get { return _SelectedItem; }
            set { _SelectedItem = value; }
        }

        public override void Bind(DOBase doBase)
        {
            var saleProduct = doBase as DOSaleProduct;
            if (saleProduct != null)
            {
                // The finally block lowers IsBinding even if the company lookup throws, so the
                // flag never stays set after Bind returns.
                try
                {
                    IsBinding = true;
                    var productFinanceCompanies = GetBFDealerzone(CurrentUserContext).GetProductFinanceCompanies(saleProduct);
                    // A null or empty result disables the combo without calling SetItems, so any
                    // items it held before are left in place.
                    if (productFinanceCompanies != null && productFinanceCompanies.Count > 0)
                    {
                        CaptionLabel.Caption = "PLEASE SELECT THE FINANCE INSTITUTION THAT THE VEHICLE IS FINANCED THROUGH TO PROCEED";
                        FinanceCompany.SetItems(productFinanceCompanies);
                        FinanceCompany.Enabled = true;
                    }
                    else
                    {
                        CaptionLabel.Caption = "THE DEALER HAS NO PRODUCTS THAT MATCH THIS FINANCE COMPANY";
                        FinanceCompany.Enabled = false;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            if (doBase is DOSaleProduct)
            {
                // The direct cast throws if the combo's value is some other type; a null selection
                // passes through as null.
                SelectedItem = (DOLookupExternal)FinanceCompany.SelectedValue;
            }
        }
    }
}
