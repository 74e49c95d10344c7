using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleDriveSystem = Welvorio.RichClient.MC3Controls.View.Administration.VehicleDriveSystem;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Control.Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.DriveSystem
{
    #region WizardStepDriveSystemEdit Class

    /// <summary>
    /// Wizard step for editing a Drive System.
    /// </summary>
    public class WizardStepDriveSystemEdit : AppWizardStepBase<DOLookupExternal>
    {

        #region Private Members

        /// <summary>
        /// Disposed together with the step through the Controls collection, not through the
        /// components container.
        /// </summary>
        private VehicleDriveSystem viewDriveSystem;
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region Class Construction and Destruction

        /// <summary>
        /// Initializes a new instance of WizardStepDriveSystemEdit.
        /// </summary>
        public WizardStepDriveSystemEdit()
            : base()
        {

            // Designer-only constructor; without a wizard context, WizardOpened and Next cannot
            // run.
            this.InitializeComponent();

        }// WizardStepDriveSystemEdit

        /// <summary>
        /// Constructor for the WizardStepDriveSystemEdit Class invokes AppWizardStepBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        /// <param name="wizContextDriveSystem">WizardContextDriveSystem.</param>
        public WizardStepDriveSystemEdit(ApplicationUserContext userContext, WizardContextDriveSystem wizContextDriveSystem)
            : base(userContext, wizContextDriveSystem)
        {

            this.InitializeComponent();

        }// WizardStepDriveSystemEdit

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // The container is only disposed when it was created; here it stays null unless the
            // designer adds one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Base disposal always runs so the hosted view is released with the step.
            base.Dispose(disposing);

        }// Dispose

        #endregion

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.viewDriveSystem = new VehicleDriveSystem();
            this.SuspendLayout();
            // 
            // viewDriveSystem
            //
            this.viewDriveSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewDriveSystem.Location = new System.Drawing.Point(0, 0);
            this.viewDriveSystem.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText236();
            this.viewDriveSystem.Size = new System.Drawing.Size(560, 221);
            this.viewDriveSystem.TabIndex = 0;
            //
            // Controls
            //
            this.Controls.Add(this.viewDriveSystem);
            //
            // WizardStepDriveSystemEdit
            //
            this.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText394();
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }// InitializeComponent

        #endregion

        #region User Interface Public Properties

        /// <summary>
        /// Title of the wizard step.
        /// </summary>
        public override string StepTitle
        {
            // Title text differs from the list step's, which shares its text with the wizard
            // caption.
            get { return ResourceUtilities.GetText22(); }
        }

        #endregion

        #region AppWizardStepBase Members

        /// <summary>
        /// Initializes the edit dialog based on if an existing Drive System
        /// is to be Edited or a new entity is being Added.
        /// </summary>
        /// <param name="vizWizardButton">AppWizardButton</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {

            //
            // Configure wizard caption in the navigation panel.
            //
            base.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // Back is disabled rather than hidden, so the list can only be reached again through
            // the wizard's own navigation.
            base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, ResourceUtilities.GetText48());

            //
            //  Setup view to edit and bind to the data object.
            //
            this.viewDriveSystem.Initialize(base.CurrentUserContext);
            // Initialize must come before Bind, since the view needs the user context before it
            // shows the entity.
            this.viewDriveSystem.Bind(base.WizContext.CurrentEntity);

        }// WizardOpened

        /// <summary>
        /// Saves changes to the Drive System.
        /// </summary>
        /// <returns>Int.</returns>
        public override int Next()
        {

            // A fresh facade is fetched per save; nothing is cached on the step.
            BFEnvironment bfEnvironment = this.GetBFEnvironment(base.CurrentUserContext);

            // Fill copies the edited values into CurrentEntity before saving; saving first would
            // store the values from before editing.
            this.viewDriveSystem.Fill(base.WizContext.CurrentEntity);
            // New and existing entities take the same save call, so no branch on
            // CurrentOperationId is needed here.
            bfEnvironment.SaveLookupExternal(null, base.WizContext.CurrentEntity);

            // Returns 0 whether or not anything changed; no validation failure is reported back to
            // the wizard.
            return 0;

        }// Next
        
        /// <summary>
        /// Called when the Wizard window is closing this is where any
        /// validation or cleanup is done.
        /// </summary>
        /// <param name="e">CancelEventArgs.</param>
        /// <returns>Int.</returns>
        public override int Close(CancelEventArgs e)
        {
            // No closing checks: unsaved edits are dropped without a prompt.
            return 0;
        }// Close 
        
        #endregion

    }// WizardStepDriveSystemEdit

    #endregion

}
