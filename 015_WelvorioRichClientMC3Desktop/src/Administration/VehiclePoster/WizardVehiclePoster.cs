using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehiclePoster
{
	/// <summary>
	/// Summary description for WizardVehiclePoster.
	/// </summary>
	public class WizardVehiclePoster : AppWizardBase<DOLookupExternal>
	{
        #region Windows Form Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Vehicle Poster Wizard";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardVehiclePoster";
        }
        #endregion

        #endregion

        #region Constructors/Destructors

        /// <summary>
        /// Parameterless constructor, with no user context or wizard context.
        /// </summary>
        public WizardVehiclePoster()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each wizard builds its own context for the given vehicle class, so the steps share the
        /// state held in that one context.
        /// </summary>
        public WizardVehiclePoster(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextVehiclePoster(userContext, vehicleClass))
        {
            this.InitializeComponent();
        }

        #endregion
	}
}
