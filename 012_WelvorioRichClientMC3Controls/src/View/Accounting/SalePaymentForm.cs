/*
 * A fixed-size dialog that wraps the SalePayment panel with OK, Cancel and Print buttons and saves
 * the edited payment through the accounting business facade. Persist either validates a payment
 * that belongs to an in-memory invoice, or loads the invoice, appends the payment and saves the
 * invoice, keeping the dialog open if that fails. Print copies the current edits into the payment
 * first and then launches the receipt report for it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
	public class SalePaymentForm : AppFormBase
	{
		#region Private Fields
		private System.ComponentModel.IContainer components;
		private Panel panView;
		private AppButton btnCancel;
		private AppButton btnOK;
		/// <summary>
		/// The embedded edit panel; the form's data object is a DOAccSalePayment, the type this
		/// panel binds and fills.
		/// </summary>
		private SalePayment ctlSalePayment;
		private AppButton btnPrintReceipt;
		#endregion

		#region AppWindow Constructors
		//*********************************************************************************************************
		// Constructor Sale Payment Window.
		//  
		//	// *Postconditions: 
		//    - All controls are initialized and instance variables are set.
		//*********************************************************************************************************
		public SalePaymentForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}	// End constructor SalePaymentForm

		
		//*********************************************************************************************************
		// Constructor Sale Payment Window with Business Object.
		//  
		//*********************************************************************************************************
		public SalePaymentForm(ApplicationUserContext userContext, DOAccSalePayment salePayment)
			: base(userContext, salePayment)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Called only in the constructor that receives a user context and a payment, after the
			// designer controls exist.
			InitializeComponentApp();
			btnPrintReceipt.SetImage(ClientImages.IconPrint);
		}	// End constructor SalePaymentForm

		#endregion


		//*********************************************************************************************************
		// This method stores the payment in the database using the Accounting Business Facade, either by
		// validating it against its invoice or by adding it to the invoice and saving the invoice.
		//*********************************************************************************************************
		protected override void Persist
			(DOBase originalDataObject
			, GarveRo.Core.DataObjects.DOBase currentDataObject)
		{
			DOAccSalePayment origSalePayment = (DOAccSalePayment)OriginalDataObject;
			DOAccSalePayment currSalePayment = (DOAccSalePayment)CurrentDataObject;
			// The current cursor is saved so the finally block can restore it whether the save
			// succeeds or throws.
			Cursor currCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				BFAccounting bo = GetBFAccounting(CurrentUserContext);
				// A child payment is only validated against its own Invoice object here and
				// nothing is written. Otherwise the invoice is fetched from the facade by
				// AccSaleInvoiceId and saved with the payment added.
				if (currSalePayment.IsChildPayment)
				{
					bo.ValidateSalePayment(currSalePayment.Invoice, currSalePayment);
				}
				else
				{
					DOAccSaleInvoice currSaleInvoice = bo.SelectSaleInvoice(currSalePayment.AccSaleInvoiceId, true);
					// The copy is taken before the payment is added, so it stands for the invoice
					// as loaded and is passed as the original alongside the changed invoice.
					DOAccSaleInvoice origSaleInvoice = (DOAccSaleInvoice)(currSaleInvoice.Copy());
					currSaleInvoice.Payments.Add(currSalePayment);
					bo.SaveSaleInvoice(origSaleInvoice, currSaleInvoice);
				}
			}
			catch
			{
				// Clearing DialogResult stops the OK result from closing the form so the user can
				// correct the entry, and the exception still propagates to the caller.
				DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				Cursor.Current = currCursor;
			}
		}	// End Persist

		//*********************************************************************************************************
		// Print the receipt for the current payment.
		//*********************************************************************************************************
		private void CommandPrintActivated(object sender, System.EventArgs e)
		{
			// Copies the panel's values into CurrentDataObject first, so the receipt shows the
			// edits even before they are saved.
			FillFormData(CurrentDataObject);
			DOReportSpec currReportSpec = GetBFEnvironment(CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_AccSalePaymentReceipt);
			DOAccSalePayment currSalePayment = (DOAccSalePayment)CurrentDataObject;
			CommandReportLaunch(currReportSpec, currSalePayment);
		}

		#region  Dispose
		//*********************************************************************************************************
		// Overrides the Dispose method to clean up the component.
		//*********************************************************************************************************
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose


		#region Designer code
		//*********************************************************************************************************
		// To keep the designer code clean, this method is used to hold the initialization of the designer
		// methods.  This method has code that is maintained by the designer.
		//*********************************************************************************************************
		void InitializeComponent()
		{
			this.panView = new System.Windows.Forms.Panel();
			this.btnPrintReceipt = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.btnOK = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ctlSalePayment = new Welvorio.RichClient.MC3Controls.View.Accounting.SalePayment();
			this.panView.SuspendLayout();
			this.SuspendLayout();
			// 
			// panView
			// 
			this.panView.Controls.Add(this.btnPrintReceipt);
			this.panView.Controls.Add(this.btnCancel);
			this.panView.Controls.Add(this.btnOK);
			this.panView.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panView.Location = new System.Drawing.Point(3, 332);
			this.panView.Name = "panView";
			this.panView.Size = new System.Drawing.Size(398, 33);
			this.panView.TabIndex = 1;
			// 
			// btnPrintReceipt
			// 
			this.btnPrintReceipt.Caption = "Print";
			this.btnPrintReceipt.Location = new System.Drawing.Point(3, 3);
			this.btnPrintReceipt.Name = "btnPrintReceipt";
			this.btnPrintReceipt.Size = new System.Drawing.Size(100, 26);
			this.btnPrintReceipt.TabIndex = 0;
			this.btnPrintReceipt.Click += new System.EventHandler(this.CommandPrintActivated);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Caption = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(315, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Caption = "OK";
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(229, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 1;
			// 
			// ctlSalePayment
			// 
			this.ctlSalePayment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlSalePayment.Location = new System.Drawing.Point(3, 3);
			this.ctlSalePayment.Name = "ctlSalePayment";
			this.ctlSalePayment.Size = new System.Drawing.Size(398, 329);
			this.ctlSalePayment.TabIndex = 0;
			// 
			// SalePaymentForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(404, 368);
			this.Controls.Add(this.ctlSalePayment);
			this.Controls.Add(this.panView);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(420, 406);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(420, 406);
			this.Name = "SalePaymentForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Sales Payment";
			this.panView.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
