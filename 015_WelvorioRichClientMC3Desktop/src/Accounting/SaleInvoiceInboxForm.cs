/*
 * Shows a sale-invoice search as the only child of an application form opened for a contact.
 * Construction creates and lays out the search control, then runs the base form setup and turns on
 * the control's cancel option. BindFormData fills the search under a wait cursor without passing
 * it the data object. The caption is the same ado.aaN() string whatever is bound.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View;
using GarveRo.Core.DataObjects;
using SaleInvoiceSearch = Welvorio.RichClient.MC3Controls.View.Accounting.SaleInvoiceSearch;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using DBNull = System.DBNull;
using Welvorio.Package.Core.DataObjects;
using abw;

namespace Welvorio.RichClient.MC3Desktop.Accounting
{
	public class SaleInvoiceInboxForm : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		#region private fields
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private SaleInvoiceSearch SaleInvoiceInboxControl;
		#endregion

		 #region constructors and finalizers
		/// <summary>
		/// Skips InitializeComponentApp and ShowCancel, unlike the contact constructor.
		/// </summary>
		public SaleInvoiceInboxForm()
		{
			this.InitializeComponent_Accounting();
		}

        public SaleInvoiceInboxForm(ApplicationUserContext userContext, DOContactBase contact)
			: base(userContext, contact)
		{
			this.InitializeComponent_Accounting();
			base.InitializeComponentApp();
			// This must come after InitializeComponent_Accounting, which creates the control.
			SaleInvoiceInboxControl.ShowCancel = true;
		}

		#endregion

		#region form methods

        /// <summary>
        /// The empty body skips base.OnFormClosing, so the FormClosing event is not raised from
        /// here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

		/// <summary>
		/// dataObject is ignored, so every contact gets the same title that
		/// InitializeComponent_Accounting sets as Text.
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return ado.aaN();
		}

		protected override void BindFormData(DOBase dataObject)
		{
			// The saved cursor is put back in finally, even if PopulateForm throws.
			Cursor c = Cursor.Current;

			try
			{
				Cursor.Current = Cursors.WaitCursor;
                SaleInvoiceInboxControl.PopulateForm();
			}
			finally
			{
				Cursor.Current = c;
			}
		}

		#endregion

		#region control (view) event handling
		/// <summary>
		/// Opens the requested form through Home with the current user context and returns it to
		/// the search control.
		/// </summary>
		private AppFormBase SaleInvoiceInboxControl_CreateFormCommandInvoked(object sender, CommandEventArgs e)
		{
			return Home.CreateForm(base.CurrentUserContext, e);
		}
		#endregion

		#region component designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		private void InitializeComponent_Accounting()
		{
            SaleInvoiceInboxControl = new SaleInvoiceSearch();
			// Layout is suspended while the control and the form are set up, and resumed without
			// forcing an immediate layout pass.
			SuspendLayout();
			// 
            // SaleInvoiceInboxControl
			// 
            SaleInvoiceInboxControl.Dock = DockStyle.Fill;
            SaleInvoiceInboxControl.Location = new Point(3, 3);
            SaleInvoiceInboxControl.Name = ado.aaM();
            // This is the 784 x 522 client size minus the 3-pixel padding on each side, at
            // Location (3, 3).
            SaleInvoiceInboxControl.Size = new Size(778, 516);
            SaleInvoiceInboxControl.TabIndex = 0;
            SaleInvoiceInboxControl.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(this.SaleInvoiceInboxControl_CreateFormCommandInvoked);
			// 
			// SaleInvoiceInboxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 522);
            this.Controls.Add(SaleInvoiceInboxControl);
			this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = ado.aam();
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = ado.aaN();
			this.ResumeLayout(false);

		}
		#endregion
    }
}
