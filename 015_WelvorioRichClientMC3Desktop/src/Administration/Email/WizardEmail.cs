/*
 * Hosts the email wizard form. The user-context constructor builds a WizardContextEmail for the
 * given vehicle class and passes it, with the user context, to AppWizardBase. The form itself only
 * sets its caption and size.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Email
{
	public class WizardEmail : AppWizardBase<DOReportSpec>
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Passes no context to the base and only lays out the form.
		/// </summary>
		public WizardEmail() : base()
		{
			this.InitializeComponent();
		}

		public WizardEmail(ApplicationUserContext userContext, VehicleClass vehicleClass) 
			: base(userContext, new WizardContextEmail(userContext, vehicleClass))
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// The designer container is released only when disposing is true, that is, from Dispose
		/// rather than a finalizer; the base is called in both cases.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = "Add/Edit Email Dialog";
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = "WizardEmail";
		}
		#endregion

	}
}
