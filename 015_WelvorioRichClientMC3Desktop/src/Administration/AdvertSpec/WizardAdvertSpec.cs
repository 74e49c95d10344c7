using System.ComponentModel;
using System.Drawing;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.AdvertSpec
{
	/// <summary>
	/// Wizard shell for advert specs. The step sequence and the shared current entity are held by
	/// the WizardContextAdvertSpec built in the second constructor; this class only sizes and
	/// captions the window.
	/// </summary>
	public class WizardAdvertSpec : AppWizardBase<DOAdvertSpec>
	{
		#region Members

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardAdvertSpec class.
		/// </summary>
		public WizardAdvertSpec()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}


		/// <summary>
		/// Instantiate a new instance of the WizardAdvertSpec class using the
		/// specified user context and vehicle class.
		/// </summary>
		/// <param name="userContext">The user context.</param>
		/// <param name="vehicleClass">The vehicle class.</param>
		public WizardAdvertSpec(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, new WizardContextAdvertSpec(userContext, vehicleClass))
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here when disposing; the base call still
			// runs on the finalizer path.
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
		/// Caption and name come from resources, so renaming a resource key changes the wizard's
		/// Name as well as its title.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// WizardAdvertSpec
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = ResourceDesktop._TitleCaptionAdvertSpec;

			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = ResourceDesktop._AppWizardAdvertSpecName;
		}

		#endregion Non-Public Method(s)
	}
}
