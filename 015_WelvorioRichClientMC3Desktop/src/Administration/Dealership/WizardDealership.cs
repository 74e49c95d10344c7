/*
 * Is the dealership administration wizard form, typed on company data objects. Its working
 * constructor creates a dealership wizard context from the user context and vehicle class and
 * passes it to the base wizard. The designer setup only fixes the size and name, and takes the
 * caption from resources.
 */
using System.ComponentModel;
using System.Drawing;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
    public class WizardDealership : AppWizardBase<DOCompany>
	{
        // ---------------------------------------------------------------------
        private IContainer components = null;

        // ---------------------------------------------------------------------
        public WizardDealership()
        {
            // This constructor only builds the layout and creates no wizard context.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardDealership(
            ApplicationUserContext userContext,
            VehicleClass vehicleClass
            )
            : base(userContext, new WizardContextDealership(userContext, vehicleClass))
        {
            // The context was already created in the base call from the same user context and
            // vehicle class.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(
            bool disposing
            )
        {
            // components is never assigned, so the check keeps Dispose from touching a null
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(594, 448);
            Name = "WizardDealership";
            Text = AdministrationResources.WizardCaptionDealership;
            ResumeLayout(false);
        }

        #endregion

    }
}
