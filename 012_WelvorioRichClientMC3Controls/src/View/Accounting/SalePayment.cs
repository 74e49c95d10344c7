/*
 * An edit panel for a single sale payment. Bind fills the payment-method combo from the
 * transaction-method lookup list and shows the linked invoice's number and client reference in
 * read-only labels. It also loads date, amount, method, reference and comment into editors, and
 * Fill writes just those five editable values back. Both act only on a DOAccSalePayment and ignore
 * other objects.
 */
using System;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
	public class SalePayment : AppViewBase
	{
		#region Private Fields
		private System.Windows.Forms.Panel panView;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gpPayment;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox decPaymentAmount;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dtePaymentDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cmbTransMethod;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtReference;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtComment;
		/// <summary>
		/// The two labels at x 160 show invoice values, while lblInvoiceDate and lblDueDate at x 20
		/// only hold the fixed captions beside them.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblClientReference;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblDueDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblInvoiceNo;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblInvoiceDate;
		private System.ComponentModel.IContainer components;
		#endregion

		#region AppWindow Constructors
		//*********************************************************************************************************
		// Constructor SalePayment.
		//*********************************************************************************************************
		public SalePayment()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Dispose
		//*********************************************************************************************************
		// Overrides the Dispose method to clean up the component.
		//*********************************************************************************************************
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer code
		//*********************************************************************************************************
		// To keep the designer code clean, this method is used to hold the initialization of the designer
		// methods.  This method has code that is maintained by the designer.
		//*********************************************************************************************************
		void InitializeComponent()
		{
			this.panView = new System.Windows.Forms.Panel();
			this.gpPayment = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.lblClientReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblDueDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblInvoiceNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblInvoiceDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.txtComment = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.txtReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.cmbTransMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.dtePaymentDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
			this.decPaymentAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this.panView.SuspendLayout();
			this.gpPayment.SuspendLayout();
			this.SuspendLayout();
			// 
			// panView
			// 
			this.panView.Controls.Add(this.gpPayment);
			this.panView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panView.Location = new System.Drawing.Point(0, 0);
			this.panView.Name = "panView";
			this.panView.Size = new System.Drawing.Size(850, 418);
			this.panView.TabIndex = 0;
			// 
			// gpPayment
			// 
			this.gpPayment.Controls.Add(this.lblClientReference);
			this.gpPayment.Controls.Add(this.lblDueDate);
			this.gpPayment.Controls.Add(this.lblInvoiceNo);
			this.gpPayment.Controls.Add(this.lblInvoiceDate);
			this.gpPayment.Controls.Add(this.txtComment);
			this.gpPayment.Controls.Add(this.txtReference);
			this.gpPayment.Controls.Add(this.cmbTransMethod);
			this.gpPayment.Controls.Add(this.dtePaymentDate);
			this.gpPayment.Controls.Add(this.decPaymentAmount);
			this.gpPayment.Dock = System.Windows.Forms.DockStyle.Top;
			this.gpPayment.Location = new System.Drawing.Point(0, 0);
			this.gpPayment.Name = "gpPayment";
			this.gpPayment.Size = new System.Drawing.Size(850, 389);
			this.gpPayment.TabIndex = 0;
			this.gpPayment.TabStop = false;
			this.gpPayment.Text = "Payment";
			// 
			// lblClientReference
			// 
			this.lblClientReference.Location = new System.Drawing.Point(160, 60);
			this.lblClientReference.Name = "lblClientReference";
			this.lblClientReference.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblClientReference.Size = new System.Drawing.Size(200, 24);
			this.lblClientReference.TabIndex = 3;
			this.lblClientReference.TabStop = false;
			// 
			// lblDueDate
			// 
			this.lblDueDate.Caption = "Client Reference:";
			this.lblDueDate.Location = new System.Drawing.Point(20, 60);
			this.lblDueDate.Name = "lblDueDate";
			this.lblDueDate.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblDueDate.Size = new System.Drawing.Size(105, 24);
			this.lblDueDate.TabIndex = 2;
			this.lblDueDate.TabStop = false;
			// 
			// lblInvoiceNo
			// 
			this.lblInvoiceNo.Location = new System.Drawing.Point(160, 30);
			this.lblInvoiceNo.Name = "lblInvoiceNo";
			this.lblInvoiceNo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblInvoiceNo.Size = new System.Drawing.Size(200, 24);
			this.lblInvoiceNo.TabIndex = 1;
			this.lblInvoiceNo.TabStop = false;
			// 
			// lblInvoiceDate
			// 
			this.lblInvoiceDate.Caption = "Invoice Number:";
			this.lblInvoiceDate.Location = new System.Drawing.Point(20, 30);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lblInvoiceDate.Size = new System.Drawing.Size(105, 24);
			this.lblInvoiceDate.TabIndex = 0;
			this.lblInvoiceDate.TabStop = false;
			// 
			// txtComment
			// 
			this.txtComment.Caption = "Comment:";
			this.txtComment.Location = new System.Drawing.Point(20, 210);
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.Size = new System.Drawing.Size(340, 84);
			this.txtComment.TabIndex = 8;
			this.txtComment.TextBoxHeight = 82;
			// 
			// txtReference
			// 
			this.txtReference.Caption = "Reference:";
			this.txtReference.Location = new System.Drawing.Point(20, 180);
			this.txtReference.Name = "txtReference";
			this.txtReference.Size = new System.Drawing.Size(340, 24);
			this.txtReference.TabIndex = 7;
			// 
			// cmbTransMethod
			// 
			this.cmbTransMethod.Caption = "Payment Method:";
			this.cmbTransMethod.Location = new System.Drawing.Point(20, 150);
			this.cmbTransMethod.Name = "cmbTransMethod";
			this.cmbTransMethod.Size = new System.Drawing.Size(340, 24);
			this.cmbTransMethod.TabIndex = 6;
			// 
			// dtePaymentDate
			// 
			this.dtePaymentDate.Caption = "Payment Date:";
			this.dtePaymentDate.Location = new System.Drawing.Point(20, 90);
			this.dtePaymentDate.Name = "dtePaymentDate";
			this.dtePaymentDate.Size = new System.Drawing.Size(340, 24);
			this.dtePaymentDate.TabIndex = 4;
			// 
			// decPaymentAmount
			// 
			this.decPaymentAmount.Caption = "Payment Amount:";
			this.decPaymentAmount.Location = new System.Drawing.Point(20, 120);
			this.decPaymentAmount.Name = "decPaymentAmount";
			this.decPaymentAmount.Size = new System.Drawing.Size(340, 24);
			this.decPaymentAmount.TabIndex = 5;
			this.decPaymentAmount.TextBoxHeight = 24;
			// 
			// SalePayment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panView);
			this.Name = "SalePayment";
			this.Size = new System.Drawing.Size(850, 418);
			this.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.None;
			this.panView.ResumeLayout(false);
			this.gpPayment.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region AppWindow Methods

		//*********************************************************************************************************
		// This method fills the document into the controls on the window layout.  
		//*********************************************************************************************************
		public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
		{
			DOAccSalePayment salPayment = doBase as DOAccSalePayment;
			
			if (salPayment != null)
			{
				// The lookup list is reloaded on every Bind and receives the payment's current
				// method id. It is set on the combo before SelectedGuid below, so the selection
				// has items to match.
				DOBaseCollection bocItems = this.GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.TransactionMethod, salPayment.TransMethodId, true);
				// Orders the items by caption, regardless of the order the lookup returned them
				// in.
				bocItems.Sort(new CaptionComparer());
				cmbTransMethod.SetItems(bocItems);

				// A payment without an invoice clears the invoice number and reference labels.
				if (salPayment.Invoice != null)
				{
					// InvoiceNo is converted to text because the label caption is a string.
					lblInvoiceNo.Caption = salPayment.Invoice.InvoiceNo.ToString();
					lblClientReference.Caption = salPayment.Invoice.Reference;
				}
				else
				{
					lblInvoiceNo.Caption = string.Empty;
					lblClientReference.Caption = string.Empty;
				}
				
				// The labels are not part of Fill, so only these five values travel back to the
				// payment.
				dtePaymentDate.Value	= salPayment.PaymentDate;
				decPaymentAmount.Value	= salPayment.PaymentAmount;
				cmbTransMethod.SelectedGuid	= salPayment.TransMethodId;
				txtReference.Value		= salPayment.Reference;
				txtComment.Value		= salPayment.Comment;
			}
		}	// End Bind

		//*********************************************************************************************************
		// This method maps the controls in the window into the class object for processing.  
		//*********************************************************************************************************
		public override void Fill(GarveRo.Core.DataObjects.DOBase doBase)
		{
			// Same type check as Bind: a null or other object is left untouched.
			DOAccSalePayment salPayment = doBase as DOAccSalePayment;
			
			if (salPayment != null)
			{
				salPayment.PaymentDate		= dtePaymentDate.Value;
				salPayment.PaymentAmount	= decPaymentAmount.Value;
				// Amount and method come back already typed from the decimal box and the combo, so
				// no parsing happens here.
				salPayment.TransMethodId	= cmbTransMethod.SelectedGuid;
				salPayment.Reference		= txtReference.Value;
				salPayment.Comment			= txtComment.Value;
			}
		}	// End Fill
		#endregion
	}
}
