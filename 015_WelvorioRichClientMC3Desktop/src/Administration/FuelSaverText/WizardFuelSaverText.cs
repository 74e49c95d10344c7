/*
 * The wizard form for fuel saver texts. Its context constructor builds a
 * WizardContextFuelSaverText for the given user and vehicle class and hands it to the base wizard.
 * That context then supplies the list and edit steps, starting with the list.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
	public class WizardFuelSaverText : Welvorio.RichClient.MC3Controls.Wizard.AppWizardBase<DOLookupExternal>
	{
		#region Constructors

        /// <summary>
        /// Parameterless constructor. It creates no wizard context and only sets up the form.
        /// </summary>
        public WizardFuelSaverText()
			:
			base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The new context gets the same user context that is passed to the base.
		/// </summary>
		public WizardFuelSaverText(ApplicationUserContext userContext, VehicleClass vehicleClass)
			:
			base(userContext, (AppWizardContextBase<DOLookupExternal>)new WizardContextFuelSaverText(userContext, vehicleClass))
		{
			InitializeComponent();
		}
		#endregion

		#region Designer

		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Fuel Saver Text";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardFuelSaverText";
        }
		#endregion
    }
}
