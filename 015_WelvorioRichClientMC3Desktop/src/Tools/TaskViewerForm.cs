/*
 * Hosts a task search control for a related object and opens the item a task refers to when the
 * control raises a view command. The base form calls GetFormCaption and BindFormData, and binding
 * only asks the search control to populate itself. Commands from the control go through
 * ProcessCommand, which wraps DoProcessCommand in a wait cursor. Each recognised command loads its
 * object through a business facade and passes a new form for it to LaunchForm; unrecognised
 * commands do nothing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Opportunity;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	public class TaskViewerForm : AppFormBase
	{
		#region Member Variables
		private System.ComponentModel.IContainer components;
		private Welvorio.RichClient.MC3Controls.View.Tools.TaskSearch ctlTaskSearch;
		#endregion

		#region Constructor
		public TaskViewerForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public TaskViewerForm(ApplicationUserContext userContext, DOBase relatedObject) : base(userContext, relatedObject)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeComponentApp();

			// Both lines need the search control that InitializeComponent created; making its
			// cancel button the form's CancelButton lets Escape trigger it.
			this.ctlTaskSearch.ShowCancel = true;

			this.CancelButton = ctlTaskSearch.btnCancel;
		}
		#endregion

		#region Protected Members
		#region OnFormClosing
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
		}
		#endregion

		#region GetFormCaption
		/// <summary>
		/// A null object or an employee contact gives the personal task caption. Anything else,
		/// such as a vehicle or a non-employee contact, gives the tasks caption formatted with that
		/// object's Caption.
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			if (dataObject != null)
			{
				DOContactBase contactBase = dataObject as DOContactBase;

				if (contactBase == null || contactBase.ContactType != ContactType.Employee)
				{
					return string.Format(StringTokens.TASK_VIEWER_FORM_TASKS, dataObject.Caption);
				}
			}

			return StringTokens.MY_TASKS_FORM_CAPTION;
		}
		#endregion

		#region BindFormData
		protected override void BindFormData(DOBase dataObject)
		{
			// The previous cursor is kept and restored rather than reset to Default, so binding
			// inside an outer wait keeps that wait cursor.
			Cursor cursor = Cursor.Current;

			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

				// The dataObject argument is not used and base.BindFormData is not called; the
				// search control loads its own data.
				this.ctlTaskSearch.PopulateForm();
			}
			finally
			{
				Cursor.Current = cursor;
			}
		}
		#endregion
		#endregion

		#region Event Handlers

		#region ViewTask_CommandInvoked
		private void ViewTask_CommandInvoked(object sender, CommandEventArgs e)
		{
			this.ProcessCommand(sender, e);
		}
		#endregion
		#endregion

		#region ProcessCommand
		/// <summary>
		/// Hides the base ProcessCommand so commands from the search control use this dispatcher;
		/// the cursor is reset to Default even if opening a form throws.
		/// </summary>
		private new void ProcessCommand(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				DoProcessCommand(sender, e);
			}
			finally
			{
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void DoProcessCommand(object sender, CommandEventArgs eventArgs)
		{
			if (eventArgs.Command == StringTokens.CMD_CONTACT_VIEW)
			{
				BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
				// The contact base may come back as a person contact or as a company, and the
				// matching form is opened; any other type opens nothing.
				DOContactBase contactBase = bfCompany.SelectContactBase(eventArgs.Id, true);
				DOContact contact = contactBase as DOContact;
				DOCompany company = contactBase as DOCompany;

				if (contact != null)
				{
					ContactForm form = new ContactForm(this.CurrentUserContext, contact);

					this.LaunchForm(form, contact);
				}
				else if (company != null)
				{
					CompanyForm form = new CompanyForm(this.CurrentUserContext, company);

					this.LaunchForm(form, company);
				}
			}
			else if (eventArgs.Command == StringTokens.CMD_VEHICLE_VIEW)
			{
				DOVehicle vehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(eventArgs.Id, true);
				// The factory picks the vehicle form type from the loaded vehicle.
				VehicleFormBase vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle);

				this.LaunchForm(vehicleForm, vehicle);
			}
			else if (eventArgs.Command == StringTokens.CMD_SALE_VIEW)
			{
				// Every sale opens in the passenger sale form.
				DOSale sale = this.GetBFTrade(this.CurrentUserContext).SelectSale(eventArgs.Id, true);
				PassengerSaleForm passengerSaleForm = new PassengerSaleForm(this.CurrentUserContext, sale);

				this.LaunchForm(passengerSaleForm, sale);
			}
			else if (eventArgs.Command == StringTokens.CMD_OPPORTUNITY_VIEW)
			{
				DOOpportunity opportunity = this.GetBFTrade(this.CurrentUserContext).SelectOpportunity(eventArgs.Id, true);
				OpportunityForm opportunityForm = new OpportunityForm(this.CurrentUserContext, opportunity);

				this.LaunchForm(opportunityForm, opportunity);
			}
		}
		#endregion

		#region Dispose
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

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlTaskSearch = new Welvorio.RichClient.MC3Controls.View.Tools.TaskSearch();
			this.SuspendLayout();
			// 
			// ctlTaskSearch
			// 
			this.ctlTaskSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlTaskSearch.Location = new System.Drawing.Point(3, 3);
			this.ctlTaskSearch.Name = "ctlTaskSearch";
			this.ctlTaskSearch.Size = new System.Drawing.Size(878, 516);
			this.ctlTaskSearch.TabIndex = 0;
			this.ctlTaskSearch.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewTask_CommandInvoked);
			// 
			// TaskViewerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 522);
			this.Controls.Add(this.ctlTaskSearch);
			this.Name = "TaskViewerForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = "MC3 - Task List";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
