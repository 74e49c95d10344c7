/*
 * Hosts tyre condition lookups in a wizard form. Its steps come from a WizardContextTyreCondition
 * built for the given user and vehicle class, and the form itself only sets its size and name.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.TyreCondition
{
    /// <summary>
    /// Wizard for a vehicle class's tyre condition lookups, which the vehicle lookups form opens.
    /// </summary>
    public class WizardTyreCondition : AppWizardBase<DOLookupExternal>
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout only, with no user or wizard context.
        /// </summary>
        public WizardTyreCondition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each wizard creates its own context here, so two open wizards share no state.
        /// </summary>
        public WizardTyreCondition(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextTyreCondition(userContext, vehicleClass))
        {
            InitializeComponent();
        }

        /// <summary>
        /// The component container is disposed only when disposing is true, not when called from a
        /// finalizer. The base then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardTyreCondition";
        }
    }
}
