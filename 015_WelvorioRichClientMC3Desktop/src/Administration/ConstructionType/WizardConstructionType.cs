using Welvorio.RichClient.MC3Desktop.Administration.UserRole;

namespace Welvorio.RichClient.MC3Desktop.Administration.ConstructionType
{
	#region Using

	using Welvorio.RichClient.MC3Controls;

	using Welvorio.Utilities.BusinessUtilities.Session;
	using System.ComponentModel;
	using GarveRo.Core.DataObjects;
	using System.Windows.Forms;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.Common.Constants;

	#endregion

	/// <summary>
	/// Summary description for WizardConstructionType.
	/// </summary>
	public class WizardConstructionType : AppWizardBase<DOLookupExternal>
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// this constructor is required by the designer.
		/// </summary>
		public WizardConstructionType()
		{
			// Required designer variable initialization.
			InitializeComponent();
		}

		/// <summary>
		/// This constructor is the standard constructor
		/// </summary>
		public WizardConstructionType(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, new WizardContextConstructionType(userContext, vehicleClass))
		{
			// The context built here holds the vehicle class that the list and edit steps use to
			// load and create construction types.
			InitializeComponent();
		}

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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = DisplayText.WT_ConstructionTypes_Edit;
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = "WizardConstructionType";
		}
	}
}
