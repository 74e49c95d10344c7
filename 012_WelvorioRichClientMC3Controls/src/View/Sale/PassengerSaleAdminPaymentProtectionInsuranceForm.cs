/*
 * Fixed-size dialog that hosts the payment protection insurance view above a bottom panel of OK
 * and Cancel buttons; the buttons' DialogResult values and the form's AcceptButton and
 * CancelButton let Enter and Escape close it with OK or Cancel.
 */
using System.Drawing;
using System.ComponentModel;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// Summary description for PassengerSaleAdminPaymentProtectionForm.
	/// </summary>
	public class PassengerSaleAdminPaymentProtectionInsuranceForm : AppFormBase
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private AppButton m_Ccancel;
		private AppButton m_Saveok;
		private PassengerSaleAdminPaymentProtectionInsurance m_PassengerSaleAdminPaymentProtectionInsurance;

		#region Construction Dispose

		/// <summary>
		/// Builds only the designer layout: no user context or sale product reaches the base, and
		/// InitializeComponentApp is not called.
		/// </summary>
		public PassengerSaleAdminPaymentProtectionInsuranceForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public PassengerSaleAdminPaymentProtectionInsuranceForm(ApplicationUserContext userContext, DOSaleProduct saleProduct):
			base(userContext, saleProduct)
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent, so the designer controls already exist when it is
			// called.
			InitializeComponentApp();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_Ccancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.m_Saveok = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.m_PassengerSaleAdminPaymentProtectionInsurance = new PassengerSaleAdminPaymentProtectionInsurance();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.m_Ccancel);
			this.panel1.Controls.Add(this.m_Saveok);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(3, 225);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(438, 33);
			this.panel1.TabIndex = 1;
			// 
			// m_Ccancel
			// 
			this.m_Ccancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_Ccancel.Caption = "Cancel";
			this.m_Ccancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_Ccancel.Location = new System.Drawing.Point(355, 3);
			this.m_Ccancel.Name = "Cancel";
			this.m_Ccancel.Size = new System.Drawing.Size(80, 26);
			this.m_Ccancel.TabIndex = 2;
			// 
			// m_Saveok
			// 
			this.m_Saveok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_Saveok.Caption = "OK";
			this.m_Saveok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_Saveok.Location = new System.Drawing.Point(269, 3);
			this.m_Saveok.Name = "Ok";
			this.m_Saveok.Size = new System.Drawing.Size(80, 26);
			this.m_Saveok.TabIndex = 1;
			// 
			// m_PassengerSaleAdminPaymentProtectionInsurance
			// 
			this.m_PassengerSaleAdminPaymentProtectionInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_PassengerSaleAdminPaymentProtectionInsurance.Location = new System.Drawing.Point(3, 3);
			this.m_PassengerSaleAdminPaymentProtectionInsurance.Name = "AdminPaymentProtec";
			this.m_PassengerSaleAdminPaymentProtectionInsurance.Size = new System.Drawing.Size(438, 222);
			this.m_PassengerSaleAdminPaymentProtectionInsurance.TabIndex = 0;
			// 
			// PassengerSaleAdminPaymentProtectionInsuranceForm
			// 
			this.AcceptButton = this.m_Saveok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_Ccancel;
			this.ClientSize = new System.Drawing.Size(444, 261);
			this.Controls.Add(this.m_PassengerSaleAdminPaymentProtectionInsurance);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(460, 300);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(460, 300);
			this.Name = "PassengerSaleAdminPaymentProtectionForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PaymentProtectionInsurance";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
