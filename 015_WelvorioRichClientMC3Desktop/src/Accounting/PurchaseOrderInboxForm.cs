/*
 * Shows a purchase-order search as the only child of an application form opened for a contact or a
 * vehicle. Construction creates and lays out the search control first, then runs the base form
 * setup and turns on the control's cancel option. BindFormData hands the form's data object to the
 * search and fills it under a wait cursor, and GetFormCaption picks the title. When the search
 * asks for another form to be opened, the request goes to Home.CreateForm with the current user
 * context.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View;
using GarveRo.Core.DataObjects;
using PurchaseOrderSearch = Welvorio.RichClient.MC3Controls.View.Accounting.PurchaseOrderSearch;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using DBNull = System.DBNull;
using Welvorio.Package.Core.DataObjects;
using abw;

namespace Welvorio.RichClient.MC3Desktop.Accounting
{
	public class PurchaseOrderInboxForm : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
	{
		#region private fields
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private PurchaseOrderSearch PurchaseOrderInboxControl;
		#endregion

		 #region constructors and finalizers
		/// <summary>
		/// Builds only the child control: InitializeComponentApp is not run and ShowCancel is left
		/// unchanged.
		/// </summary>
		public PurchaseOrderInboxForm()
		{
			this.InitializeComponent_Accounting();
		}

        public PurchaseOrderInboxForm(ApplicationUserContext userContext, DOContactBase contact)
			: base(userContext, contact)
		{
			this.InitializeComponent_Accounting();
			base.InitializeComponentApp();
			// The control exists only after InitializeComponent_Accounting, so this line must stay
			// after that call.
			PurchaseOrderInboxControl.ShowCancel = true;
		}
        public PurchaseOrderInboxForm(ApplicationUserContext userContext, DOVehicle vehicle)
			: base(userContext, vehicle)
		{
			this.InitializeComponent_Accounting();
			base.InitializeComponentApp();
			PurchaseOrderInboxControl.ShowCancel = true;
		}

		#endregion

		#region form methods

        /// <summary>
        /// The body is empty and base.OnFormClosing is not called, so the FormClosing event is not
        /// raised from here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

		protected override string GetFormCaption(DOBase dataObject)
		{
			// A null object, or a contact whose type is Dealer, gets the plain title from
			// ado.gH(). Any other contact, or a vehicle, gets its Caption inserted into the
			// ado.aan() format.
			if (dataObject != null)
			{
				DOContactBase contact =
					dataObject as DOContactBase;
				if (contact == null
					|| contact.ContactType != ContactType.Dealer)
				{
					return string.Format(ado.aan(), dataObject.Caption);
				}
			}

			return ado.gH();
		}

		protected override void BindFormData(DOBase dataObject)
		{
			// The previous cursor is restored in finally, so an exception in Bind or PopulateForm
			// does not leave the wait cursor showing.
			Cursor c = Cursor.Current;

			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// The search takes the form's vehicle or supplier (its new orders' and its filter).
				PurchaseOrderInboxControl.Bind(dataObject);
                PurchaseOrderInboxControl.PopulateForm();
			}
			finally
			{
				Cursor.Current = c;
			}
		}

		#endregion

		#region control (view) event handling
		/// <summary>
		/// Returns the created form to the control that raised the command, using this form's user
		/// context.
		/// </summary>
		private AppFormBase PurchaseOrderInboxControl_CreateFormCommandInvoked(object sender, CommandEventArgs e)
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
            PurchaseOrderInboxControl = new PurchaseOrderSearch();
			SuspendLayout();
			// 
            // PurchaseOrderInboxControl
			// 
            PurchaseOrderInboxControl.Dock = DockStyle.Fill;
            PurchaseOrderInboxControl.Location = new Point(3, 3);
            PurchaseOrderInboxControl.Name = ado.aaM();
            // 778 x 516 is the 784 x 522 client area minus the 3-pixel padding on each side. Dock
            // Fill keeps the control sized to that area.
            PurchaseOrderInboxControl.Size = new Size(778, 516);
            PurchaseOrderInboxControl.TabIndex = 0;
            PurchaseOrderInboxControl.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(this.PurchaseOrderInboxControl_CreateFormCommandInvoked);
			// 
			// PurchaseOrderInboxForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 522);
            this.Controls.Add(PurchaseOrderInboxControl);
			this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = ado.aaO();
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = ado.gH();
			this.ResumeLayout(false);

		}
		#endregion
    }
}
