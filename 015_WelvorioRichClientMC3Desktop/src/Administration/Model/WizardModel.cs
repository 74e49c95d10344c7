/*
 * Builds the wizard form for vehicle model and variant lookup entries by handing the base wizard a
 * new context created from the user context and vehicle class. The form's own setup only sizes it
 * and sets its caption and name.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.Model
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using global::Resources;

    public class WizardModel : AppWizardBase<DOLookupExternal>
    {
        private IContainer components;

        public WizardModel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each form builds its own context, so no step state is shared between two wizard
        /// instances.
        /// </summary>
        public WizardModel(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, new WizardContextModel(userContext, vehicleClass))
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new Size(5, 13);
            this.Text = StringTable.CachedString1770();
            base.ClientSize = new Size(0x250, 0x16e);
            base.Name = StringTable.CachedString1773();
        }
    }
}
