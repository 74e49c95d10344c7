/*
 * Windows Forms view that edits the sale side of a sale product: premium rate, tax status and
 * ratio, offset rate methods and amounts, and, for payment protection insurance, the commission
 * rate and its tax. Two pairs of a status list and a tax box share ApplyTaxStatusRules, which
 * shows, hides or locks the box whenever the user changes the status. Fill copies the control
 * values back into the product.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// Summary description for PassengerSaleAdminPaymentProtection.
	/// </summary>
	public class PassengerSaleAdminPaymentProtectionInsurance : AppViewBase
	{
		private AppComboBox m_ComInsuranceRating;
		private AppDecimalBox PAPremiumValue;
		private AppLabel appLabel2;
		private AppDecimalBox PAPremiumRate;
		private AppDecimalBox m_ComInsTax;
		private AppDecimalBox m_ComTaxRatio;
		private AppComboBox m_PairCollection;
		private AppLabel appLabel1;
		private AppComboBox m_TaxList;
		private AppLabel appLabel3;
		private AppLabel appLabel4;
		private AppDecimalBox PABuyingCost;
		private AppComboBox m_OffsetRateMethod;
		private AppComboBox m_PurOffsetRateMethod;
		private AppDecimalBox ResultAmount;
		private DOSaleProduct m_SaleProduct;

		#region Construction Dispose

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PassengerSaleAdminPaymentProtectionInsurance()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ComInsuranceRating = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.PAPremiumValue = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.appLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.PAPremiumRate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.m_ComInsTax = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.m_ComTaxRatio = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.m_PairCollection = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.appLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.m_TaxList = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.ResultAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.appLabel3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.appLabel4 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.PABuyingCost = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.m_OffsetRateMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.m_PurOffsetRateMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.SuspendLayout();
			// 
			// m_ComInsuranceRating
			// 
			this.m_ComInsuranceRating.Caption = "ComInsuranceRating";
			this.m_ComInsuranceRating.Location = new System.Drawing.Point(3, 142);
			this.m_ComInsuranceRating.Name = "m_ComInsuranceRating";
			this.m_ComInsuranceRating.Size = new System.Drawing.Size(292, 22);
			this.m_ComInsuranceRating.TabIndex = 13;
			this.m_ComInsuranceRating.ValueChanged += new System.EventHandler(this.m_ComInsuranceRating_SelectionIndexChanged);
			// 
			// PAPremiumValue
			// 
			this.PAPremiumValue.Caption = "PAPremiumValue";
			this.PAPremiumValue.Location = new System.Drawing.Point(3, 114);
			this.PAPremiumValue.Name = "PAPremiumValue";
			this.PAPremiumValue.Size = new System.Drawing.Size(200, 22);
			this.PAPremiumValue.TabIndex = 11;
			this.PAPremiumValue.TextBoxHeight = 20;
			// 
			// appLabel2
			// 
			this.appLabel2.Caption = "MoneyIdle4";
			this.appLabel2.Location = new System.Drawing.Point(209, 114);
			this.appLabel2.Name = "appLabel2";
			this.appLabel2.Size = new System.Drawing.Size(214, 18);
			this.appLabel2.TabIndex = 12;
			this.appLabel2.TabStop = false;
			// 
			// PAPremiumRate
			// 
			this.PAPremiumRate.Caption = "PAPremiumRate";
			this.PAPremiumRate.Location = new System.Drawing.Point(3, 3);
			this.PAPremiumRate.Name = "PAPremiumRate";
			this.PAPremiumRate.Precision = 6;
			this.PAPremiumRate.Size = new System.Drawing.Size(200, 22);
			this.PAPremiumRate.TabIndex = 0;
			this.PAPremiumRate.TextBoxHeight = 20;
			//
			// m_ComInsTax
			// 
			this.m_ComInsTax.Caption = "SaleTax";
			this.m_ComInsTax.CaptionWidth = 62;
			this.m_ComInsTax.Location = new System.Drawing.Point(301, 142);
			this.m_ComInsTax.Name = "m_ComInsTax";
			this.m_ComInsTax.Precision = 4;
			this.m_ComInsTax.Size = new System.Drawing.Size(122, 22);
			this.m_ComInsTax.TabIndex = 14;
			this.m_ComInsTax.TextBoxHeight = 20;
			// 
			// m_ComTaxRatio
			// 
			this.m_ComTaxRatio.Caption = "SaleTax";
			this.m_ComTaxRatio.CaptionWidth = 62;
			this.m_ComTaxRatio.Location = new System.Drawing.Point(301, 31);
			this.m_ComTaxRatio.Name = "m_ComTaxRatio";
			this.m_ComTaxRatio.Precision = 4;
			this.m_ComTaxRatio.Size = new System.Drawing.Size(122, 22);
			this.m_ComTaxRatio.TabIndex = 4;
			this.m_ComTaxRatio.TextBoxHeight = 20;
			// 
			// m_PairCollection
			// 
			this.m_PairCollection.Caption = "TaxStatus";
			this.m_PairCollection.CaptionWidth = 60;
			this.m_PairCollection.Enabled = false;
			this.m_PairCollection.Location = new System.Drawing.Point(235, 3);
			this.m_PairCollection.Name = "m_PairCollection";
			this.m_PairCollection.Size = new System.Drawing.Size(188, 22);
			this.m_PairCollection.TabIndex = 2;
			// 
			// appLabel1
			// 
			this.appLabel1.Caption = "Pcn4";
			this.appLabel1.Location = new System.Drawing.Point(209, 3);
			this.appLabel1.Name = "appLabel1";
			this.appLabel1.Size = new System.Drawing.Size(20, 18);
			this.appLabel1.TabIndex = 1;
			this.appLabel1.TabStop = false;
			// 
			// m_TaxList
			// 
			this.m_TaxList.Caption = "TaxStatus";
			this.m_TaxList.Location = new System.Drawing.Point(3, 31);
			this.m_TaxList.Name = "m_TaxList";
			this.m_TaxList.Size = new System.Drawing.Size(292, 22);
			this.m_TaxList.TabIndex = 3;
			this.m_TaxList.ValueChanged += new System.EventHandler(this.m_TaxList_SelectionIndexChanged);
			// 
			// ResultAmount
			// 
			this.ResultAmount.Caption = "ResultAmount";
			this.ResultAmount.CaptionWidth = 0;
			this.ResultAmount.Location = new System.Drawing.Point(235, 58);
			this.ResultAmount.Name = "ResultAmount";
			this.ResultAmount.Size = new System.Drawing.Size(60, 22);
			this.ResultAmount.TabIndex = 6;
			this.ResultAmount.TextBoxHeight = 20;
			// 
			// appLabel3
			// 
			this.appLabel3.Location = new System.Drawing.Point(301, 58);
			this.appLabel3.Name = "appLabel3";
			this.appLabel3.Size = new System.Drawing.Size(122, 18);
			this.appLabel3.TabIndex = 7;
			this.appLabel3.TabStop = false;
			// 
			// appLabel4
			// 
			this.appLabel4.Location = new System.Drawing.Point(301, 86);
			this.appLabel4.Name = "appLabel4";
			this.appLabel4.Size = new System.Drawing.Size(122, 18);
			this.appLabel4.TabIndex = 10;
			this.appLabel4.TabStop = false;
			// 
			// PABuyingCost
			// 
			this.PABuyingCost.Caption = "ResultAmount";
			this.PABuyingCost.CaptionWidth = 0;
			this.PABuyingCost.Location = new System.Drawing.Point(235, 86);
			this.PABuyingCost.Name = "m_ComInsuranceCost";
			this.PABuyingCost.Size = new System.Drawing.Size(60, 22);
			this.PABuyingCost.TabIndex = 9;
			this.PABuyingCost.TextBoxHeight = 20;
			//
			// m_OffsetRateMethod
			// 
			this.m_OffsetRateMethod.Caption = "OffsetRateMethod";
			this.m_OffsetRateMethod.Location = new System.Drawing.Point(3, 58);
			this.m_OffsetRateMethod.Name = "m_OffsetRateMethod";
			this.m_OffsetRateMethod.Size = new System.Drawing.Size(226, 22);
			this.m_OffsetRateMethod.TabIndex = 5;
			// 
			// m_PurOffsetRateMethod
			// 
			this.m_PurOffsetRateMethod.Caption = "PurOffsetRateMethod";
			this.m_PurOffsetRateMethod.Location = new System.Drawing.Point(3, 86);
			this.m_PurOffsetRateMethod.Name = "m_PurOffsetRateMethod";
			this.m_PurOffsetRateMethod.Size = new System.Drawing.Size(226, 22);
			this.m_PurOffsetRateMethod.TabIndex = 8;
			// 
			// PassengerSaleAdminPaymentProtectionInsurance
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.m_PurOffsetRateMethod);
			this.Controls.Add(this.m_OffsetRateMethod);
			this.Controls.Add(this.appLabel4);
			this.Controls.Add(this.PABuyingCost);
			this.Controls.Add(this.appLabel3);
			this.Controls.Add(this.ResultAmount);
			this.Controls.Add(this.m_ComTaxRatio);
			this.Controls.Add(this.m_PairCollection);
			this.Controls.Add(this.appLabel1);
			this.Controls.Add(this.m_TaxList);
			this.Controls.Add(this.m_ComInsTax);
			this.Controls.Add(this.PAPremiumRate);
			this.Controls.Add(this.appLabel2);
			this.Controls.Add(this.PAPremiumValue);
			this.Controls.Add(this.m_ComInsuranceRating);
			this.Name = "PassengerSaleAdminPaymentProtectionInsurance";
			this.Size = new System.Drawing.Size(577, 339);
			this.ResumeLayout(false);
		}
		#endregion
		public override void Fill(DOBase doBase)
		{
			// A doBase that is not a DOSaleProduct makes this cast give null, and Fill then
			// changes nothing.
			DOSaleProduct theSaleProduct = doBase as DOSaleProduct;
			if (theSaleProduct != null)
			{
				this.GetBFTrade(this.CurrentUserContext);
				theSaleProduct.SaleRate =  PAPremiumRate.Value;
				// m_TaxList must have a DOTaxStatus selected; a null SelectedValue makes the next
				// line throw NullReferenceException.
				DOTaxStatus theTaxStatus = (DOTaxStatus)m_TaxList.SelectedValue;
				theSaleProduct.SaleTaxStatusEnum = theTaxStatus.TaxStatusEnum;
				// Copied even when ApplyTaxStatusRules has hidden or disabled the box, so its last
				// value still reaches the product.
				theSaleProduct.SaleTaxRate = m_ComTaxRatio.Value;
				theSaleProduct.SaleOffsetRateMethod = (RateMethod)m_OffsetRateMethod.SelectedMember;
				theSaleProduct.SaleOffsetAmount = ResultAmount.Value;
				theSaleProduct.PurOffsetRateMethod = (RateMethod)m_PurOffsetRateMethod.SelectedMember;
				theSaleProduct.PurOffsetAmount = PABuyingCost.Value;
				// Commission fields are written only for payment protection insurance; for any
				// other subclass they keep whatever the product already held.
				if (theSaleProduct.ProductSubClass == ProductSubClass.PaymentProtectionInsurance)
				{
					theSaleProduct.SaleComRate = PAPremiumValue.Value;
					DOTaxStatus theTaxStatus1 = (DOTaxStatus)m_ComInsuranceRating.SelectedValue;
					theSaleProduct.SaleComTaxStatusEnum = theTaxStatus1.TaxStatusEnum;
					theSaleProduct.SaleComTaxRate = m_ComInsTax.Value;
				}
			}
		}

		#region Event Handlers

		private void m_ComInsuranceRating_SelectionIndexChanged(object sender, System.EventArgs e)
		{
			// Runs the rules only when IsBinding is false, so values set while the base class is
			// binding leave the tax box as it is.
			if (!this.IsBinding)
			{
				ApplyTaxStatusRules(m_ComInsuranceRating, m_ComInsTax);
			}
		}

		private void m_TaxList_SelectionIndexChanged(object sender, System.EventArgs e)
		{
			if (!IsBinding)
			{
				ApplyTaxStatusRules(m_TaxList, m_ComTaxRatio);
			}
		}

		/// <summary>
		/// Sets the tax box from the status chosen in its list: NoTax, TaxFree or Zero hide it;
		/// TaxAmount or SpecialSpecific show and enable it; any other status shows it read-only.
		/// For example, going from TaxAmount to TaxFree hides the box but leaves Enabled true,
		/// since the early return skips that assignment.
		/// </summary>
		private void ApplyTaxStatusRules(AppComboBox taxStatusList, AppDecimalBox tax)
		{
			DOTaxStatus theTaxStatus = (DOTaxStatus)taxStatusList.SelectedValue;
			if (theTaxStatus.TaxStatusEnum == TaxStatusEnum.NoTax || theTaxStatus.TaxStatusEnum == TaxStatusEnum.TaxFree || theTaxStatus.TaxStatusEnum == TaxStatusEnum.Zero)
			{
				tax.Visible = false;
				return;
			}
			tax.Visible = true;
			if (theTaxStatus.TaxStatusEnum == TaxStatusEnum.TaxAmount || theTaxStatus.TaxStatusEnum == TaxStatusEnum.SpecialSpecific)
			{
				tax.Enabled = true;
			}
			else
			{
				tax.Enabled = false; 
			}
		}
		#endregion

		#region Properties
		private DOSaleProduct SaleProduct
		{
			get { return m_SaleProduct; }
			set { m_SaleProduct = value; }
		}
		#endregion
	}
}
