/*
 * Hosts the export text wizard form. The user-context constructor creates a
 * WizardContextExportText for the given vehicle class and hands it to AppWizardBase. That context
 * starts the wizard on the export text list step.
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

namespace Welvorio.RichClient.MC3Desktop.Administration.ExportText
{
	public class WizardExportText : AppWizardBase<DOLookupExternal>
	{
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Passes no context to the base and only lays out the form.
		/// </summary>
		public WizardExportText() : base()
		{
			this.InitializeComponent();
		}

		public WizardExportText(ApplicationUserContext userContext, VehicleClass vehicleClass) 
			: base(userContext, new WizardContextExportText(userContext, vehicleClass))
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Disposes the designer container only when disposing is true, then lets the base release
		/// the rest.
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = "Add/Edit Export Text Dialog";
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = "WizardExportText";
		}
		#endregion

	}
}
