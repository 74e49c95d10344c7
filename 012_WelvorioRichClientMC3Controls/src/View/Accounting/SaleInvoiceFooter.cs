/*
 * A view panel that edits one text field of a sale invoice: Bind copies the invoice's Description
 * into a multiline text box, and Fill copies the box's value back into Description. Both methods
 * act only when given a DOAccSaleInvoice and do nothing for null or any other data object, so
 * callers must pass the same invoice type to both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
	/// <summary>
	/// The panel and the group box both use DockStyle.Fill, so they resize with the control, while
	/// the text box keeps its fixed location and size inside the group box.
	/// </summary>
	public class SaleInvoiceFooter : AppViewBase
	{

		#region Private Fields		
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbInvoice;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox tbxDescription;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		#endregion

		#region AppWindow Constructors
		//*********************************************************************************************************
		// Constructor SaleInvoiceFooter.
		//  
		//	// *Postconditions: 
		//    - All controls are initialized and instance variable are set.
		//*********************************************************************************************************
		public SaleInvoiceFooter()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}	// End constructor SaleInvoiceFooter

		#endregion  //AppWindow Constructors

		#region Dispose
		//*********************************************************************************************************
		// Overrides the Dispose method to clean up the component.
		//*********************************************************************************************************
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not on the finalizer
			// path where disposing is false.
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
			this.gbInvoice = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.tbxDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gbInvoice.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbInvoice
			// 
			this.gbInvoice.Controls.Add(this.tbxDescription);
			this.gbInvoice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbInvoice.Location = new System.Drawing.Point(0, 0);
			this.gbInvoice.Name = "gbInvoice";
			this.gbInvoice.Size = new System.Drawing.Size(778, 219);
			this.gbInvoice.TabIndex = 0;
			this.gbInvoice.TabStop = false;
			this.gbInvoice.Text = "Notes";
			// 
			// tbxDescription
			// 
			this.tbxDescription.Caption = "PO number";
			this.tbxDescription.CaptionWidth = 86;
			this.tbxDescription.Location = new System.Drawing.Point(20, 30);
			this.tbxDescription.Multiline = true;
			this.tbxDescription.Name = "tbxDescription";
			this.tbxDescription.Size = new System.Drawing.Size(746, 54);
			this.tbxDescription.TabIndex = 0;
			this.tbxDescription.TextBoxHeight = 52;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.gbInvoice);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(778, 219);
			this.panel1.TabIndex = 2;
			// 
			// SaleInvoiceFooter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.panel1);
			this.Name = "SaleInvoiceFooter";
			this.Size = new System.Drawing.Size(778, 219);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.gbInvoice.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region AppWindow Methods
		//*********************************************************************************************************
		// This method uses the Business Object to fill the view.
		//*********************************************************************************************************
		public override void Bind(DOBase doBase)
		{
			// The as cast yields null instead of throwing on a wrong type, and the check below
			// turns that into a no-op.
			DOAccSaleInvoice invoice = doBase as DOAccSaleInvoice;
			
			if (invoice != null)
			{
				tbxDescription.Value  = invoice.Description;
			}
		}	// End Bind

		//*********************************************************************************************************
		// This Method maps the values of the form into the class object.
		//*********************************************************************************************************
		public override void Fill(DOBase doBase)
		{
			DOAccSaleInvoice invoice = doBase as DOAccSaleInvoice;
			if (invoice != null)
			{
				// Overwrites Description with whatever the box holds, so Bind must have run first
				// or the invoice's earlier text is replaced.
				invoice.Description = tbxDescription.Value;
			}
		}	// End Fill
		#endregion
	}
}
