using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Manufacturer
{
    /// <summary>
    /// Summary description for WizardManufacturer.
    /// </summary>
    public class WizardManufacturer : AppWizardBase<DOLookupExternal>
    {
        #region Private Members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Component Designer support
        /// <summary>
        /// This method initializes components.
        /// </summary>
        public WizardManufacturer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The wizard owns a new context bound to a single vehicle class. Every list and create
        /// call in its steps is scoped to that class.
        /// </summary>
        public WizardManufacturer(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextManufacturer(userContext, vehicleClass))
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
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
            this.AutoScaleBaseSize = new Size(5, 13);
            this.Text = abw.ado.Rh();
            this.ClientSize = new Size(592, 366);
            this.Name = "WizardManufacturer";
        }
        #endregion
    }
}
