using System.ComponentModel;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.BodyStyle
{
	/// <summary>
	/// Wizard shell for body style lookups; steps and state are held by WizardContextBodyStyle.
	/// </summary>
	public class WizardBodyStyle : AppWizardBase<DOLookupExternal>
	{
		#region Members

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardBodyStyle class.
		/// </summary>
		public WizardBodyStyle()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Instantiate a new instance of the WizardBodyStyle class using the
		/// specified user context and vehicle class.
		/// </summary>
		/// <param name="userContext">The user context.</param>
		/// <param name="vehicleClass">The vehicle class.</param>
		public WizardBodyStyle(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, new WizardContextBodyStyle(userContext, vehicleClass))
		{
			// This call is required by the Windows Form Designer.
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

		#endregion Constructor(s) / Destructor

		#region Non-Public Method(s)

		/// <summary>
		/// Same 592x366 client size as the advert spec wizard, so both administration wizards open
		/// alike.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// WizardBodyStyle
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = ResourceAdmin._TitleOptionBodyStyle;

			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = ResourceAdmin._AppWizardBodyStyleOptionName;
		}

		#endregion Non-Public Method(s)
	}
}
