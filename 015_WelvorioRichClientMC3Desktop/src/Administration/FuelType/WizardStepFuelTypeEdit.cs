using System;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using VehicleFuelType = Welvorio.RichClient.MC3Controls.View.Administration.VehicleFuelType;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelType {

    /// <summary>
    /// Wizard step for editing a FuelType.
    /// </summary>
    public class WizardStepFuelTypeEdit : AppWizardStepBase<DOLookupExternal> {

        #region Fields (2)

        /// <summary>
        /// Editor control that Bind fills from the current entity and Fill copies back into it.
        /// </summary>
        private VehicleFuelType vehicleFuelTypeControl;
        private System.ComponentModel.IContainer components;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructs an instance. Do not use.
        /// </summary>
        public WizardStepFuelTypeEdit() {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used by the wizard framework.
        /// </summary>
        /// <param name="userContext">Context for the current signed on user.</param>
        /// <param name="wizContextFuelType">Context for the wizard calling this step.</param>
        public WizardStepFuelTypeEdit(ApplicationUserContext userContext, WizardContextFuelType wizContextFuelType)
            : base(userContext, wizContextFuelType) {
            InitializeComponent();
        }

        #endregion Constructors

        #region Overrides (7)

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
            vehicleFuelTypeControl = new VehicleFuelType();
            SuspendLayout();
            vehicleFuelTypeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            vehicleFuelTypeControl.Location = new System.Drawing.Point(0, 0);
            vehicleFuelTypeControl.Name = "fuelTypeControl";
            vehicleFuelTypeControl.Size = new System.Drawing.Size(560, 221);
            vehicleFuelTypeControl.TabIndex = 0;
            Controls.Add(this.vehicleFuelTypeControl);
            Name = "WizardStepFuelTypeEdit";
            Size = new System.Drawing.Size(560, 221);
            ResumeLayout(false);
        }

        /// <summary>
        /// Gets the title of the wizard step.
        /// </summary>
        public override string StepTitle {
            get { return "Fuel Type Details"; }
        }

        /// <summary>
        /// Called after the wizard window is opened.
        /// </summary>
        /// <param name="vizWizardButton">Specifies which button was used to go to this step.</param>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            // Back is disabled because this step is only reached from the list.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // Next is relabelled Save because moving on is what persists the entity.
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");

            // initialize 
            vehicleFuelTypeControl.Initialize(CurrentUserContext);

            // bind the data object
            vehicleFuelTypeControl.Bind(WizContext.CurrentEntity);
        }

        /// <summary>
        /// Called after the wizard moves to the next step.
        /// </summary>
        public override int Next() {
            // Copies the edited values into the shared entity before saving, so the save sees the
            // user's input; the same path serves both a new entry and an existing one.
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);

            // get data objects from controls
            vehicleFuelTypeControl.Fill(WizContext.CurrentEntity);

            // save the data object
            bfEnv.SaveLookupExternal(null, WizContext.CurrentEntity);

            // return the ID of the list step
            return (int)WizardContextFuelType.StepId.EntityList;
        }

        /// <summary>
        /// Called when the Wizard Window attempts to close.
        /// </summary>
        /// <param name="e">Used to cancel the close.</param>
        public override int Close(System.ComponentModel.CancelEventArgs e) {
            // close
			return (int)WizardContextFuelType.StepId.EntityList;
        }

        #endregion Overrides
    }
}
