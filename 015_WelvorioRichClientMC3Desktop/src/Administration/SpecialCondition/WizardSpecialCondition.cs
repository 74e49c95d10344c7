/*
 * The wizard window for special conditions. It wires a new WizardContextSpecialCondition into the
 * generic wizard base, which drives the steps the context creates. Beyond that it sets only a
 * fixed caption and size.
 */
#region Using Directives

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
    public class WizardSpecialCondition : AppWizardBase<DOLookupExternal>
    {
        private IContainer components;

        #region Constructors

        public WizardSpecialCondition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each wizard gets its own context built from the same user context and vehicle class, so
        /// no step state is shared between wizard instances.
        /// </summary>
        public WizardSpecialCondition(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextSpecialCondition(userContext, vehicleClass))
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the caption to "Advanced" and the client area to 592x366.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Advanced";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardSpecialCondition";
        }

        #endregion
    }
}
