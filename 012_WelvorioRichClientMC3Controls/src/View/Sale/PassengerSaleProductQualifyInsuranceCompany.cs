/*
 * Shows a panel that asks the user to pick an insurance company for a sale product. Bind gets the
 * companies for the given DOSaleProduct from the dealer-zone business facade. It then either loads
 * them into the combo box or disables the combo and changes the label text. Fill later copies the
 * combo's selected value into SelectedItem, the only value the owning form reads back. Bind must
 * run before Fill, since the combo has no items until then, and both methods ignore any data
 * object that is not a DOSaleProduct.
 */
using System.Windows.Forms;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductQualifyInsuranceCompany : AppViewBase
    {
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null; 
		/// <summary>
		/// Written by Fill, or directly through the SelectedItem setter; it keeps its value until
		/// one of those runs again.
		/// </summary>
		private DOLookupExternal myDOLookupExternal;
        private AppComboBox cboInsuranceCompanies;
        private AppLabel lblMessage;


        public PassengerSaleProductQualifyInsuranceCompany()
        {
            Init();
        }

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null )
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
        #endregion

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void Init()
        {
            this.cboInsuranceCompanies = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.lblMessage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            // Layout is suspended while both controls are placed, then resumed without forcing an
            // immediate layout pass.
            this.SuspendLayout();
            // 
            // cboInsuranceCompanies
            // 
            this.cboInsuranceCompanies.Caption = "Pick an Insurance Company";
            // The label sits at y 3 and the combo at y 27, so the two stack top to bottom with the
            // 18-pixel-high label above the combo.
            this.cboInsuranceCompanies.Location = new System.Drawing.Point(3, 27);
            this.cboInsuranceCompanies.Name = "Pick an Insurance Company";
            this.cboInsuranceCompanies.Size = new System.Drawing.Size(340, 22);
            this.cboInsuranceCompanies.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Caption = "This product requires you to select an insurance company from the dropdown";
            this.lblMessage.Location = new System.Drawing.Point(3, 3);
            this.lblMessage.Name = "Label1";
            this.lblMessage.Size = new System.Drawing.Size(337, 18);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TabStop = false;
            // 
            // PassengerSaleProductQualifyInsuranceCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cboInsuranceCompanies);
            this.Name = "PassengerSaleProductQualifyInsuranceCompany";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);
        }
		#endregion

        public DOLookupExternal SelectedItem
        {
            get
            {
                return myDOLookupExternal;
            }
            set
            {
                myDOLookupExternal = value;
            }
        }

        public override void Bind(DOBase doBase)
        {
            if (doBase is DOSaleProduct)
            {
                try
                {
                    // The flag is cleared in the finally block, so a throw from the facade lookup
                    // below still leaves IsBinding false.
                    this.IsBinding = true;
                    // A facade is fetched for the current user context on every Bind call rather
                    // than kept in a field.
                    BFDealerzone bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                    DOSaleProduct doSaleProduct = (DOSaleProduct)doBase;
                    DOBaseCollection doInsuranceCompanies = bfDealerzone.GetProductInsuranceCompanies(doSaleProduct);

                    // A null result and an empty collection are treated alike: both take the else
                    // branch, which disables the combo instead of loading items.
                    if (doInsuranceCompanies != null && doInsuranceCompanies.Count > 0)
                    {
                        lblMessage.Caption = "You must select a insurance company for this ancillary product";
                        cboInsuranceCompanies.SetItems(doInsuranceCompanies);
                        cboInsuranceCompanies.Enabled = true;
                    }

                    else
                    {
                        lblMessage.Caption = "There are no insurance companies available in this dealer for this ancillary product";
                        cboInsuranceCompanies.Enabled = false;
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }


        public override void Fill(DOBase doBase)
        {
            if (doBase is DOSaleProduct)
            {
                // A null SelectedValue casts to null here; any other value that is not a
                // DOLookupExternal would throw InvalidCastException.
                SelectedItem = (DOLookupExternal)this.cboInsuranceCompanies.SelectedValue;
            }
        }
    }
}
