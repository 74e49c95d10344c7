using System;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelType {

    /// <summary>
    /// Wizard for managing a list of FuelType and editing individual ones.
    /// </summary>
    public class WizardFuelType : AppWizardBase<DOLookupExternal> {

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructs an instance. Do not use.
        /// </summary>
        public WizardFuelType() {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor, used by selected menu item.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        public WizardFuelType(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextFuelType(userContext, vehicleClass)) {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = "Vehicle Fuel Type";
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = "WizardFuelType";
        }
    }
}
