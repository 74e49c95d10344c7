using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleWheelComposition = Welvorio.RichClient.MC3Controls.View.Administration.VehicleWheelComposition;

namespace Welvorio.RichClient.MC3Desktop.Administration.WheelComposition
{
    /// <summary>
    /// WheelComposition edit wizard step [WizardStepWheelCompositionEdit].
    /// </summary>
    public class WizardStepWheelCompositionEdit : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Docked to fill the step. It holds the editable fields of the current lookup entry
        /// between Bind when the step opens and Fill when it is saved.
        /// </summary>
        private VehicleWheelComposition vehicleWheelComposition1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor for WizardStepWheelCompositionEdit.
        /// </summary>
        public WizardStepWheelCompositionEdit()
        {
            // The parameterless constructor leaves no user context or wizard context set. It only
            // supports the designer, so WizardOpened and Next cannot run on an instance made this
            // way.
            InitializeComponent();
        }

        /// <summary>
        /// Alterantive constructor. Constructor requires a user context and a source wizard context.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="wizContextWheelComposition">The source wizard context.</param>
        public WizardStepWheelCompositionEdit(ApplicationUserContext userContext, WizardContextWheelComposition wizContextWheelComposition) : base(userContext, wizContextWheelComposition)
        {
            InitializeComponent();
        }

        #region Cleanup

        /// <summary>
        /// Forces an override of Dispose method to catch control exit and do required cleanup.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Look for cntl exit
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vehicleWheelComposition1 = new VehicleWheelComposition();
            this.SuspendLayout();
            // 
            // vehicleWheelComposition1
            // 
            this.vehicleWheelComposition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleWheelComposition1.Location = new System.Drawing.Point(0, 0);
            this.vehicleWheelComposition1.Name = "vehicleWheelComposition1";
            this.vehicleWheelComposition1.Size = new System.Drawing.Size(560, 221);
            this.vehicleWheelComposition1.TabIndex = 0;
            // 
            // WizardStepWheelCompositionEdit
            // 
            this.Controls.Add(this.vehicleWheelComposition1);
            this.Name = "WizardStepWheelCompositionEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region Base Members

        /// <summary>
        /// This method returns the title to be used when displaying the wizard.
        /// </summary>
        public override string StepTitle
        {
            get { return Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.WheelComposition.WizardStepWheelCompositionEdit.AppWizardStepTitle; }
        }

        /// <summary>
        /// This method is called when the wizard is opened. It gives the opportunity for a wizard step to do any special processing as needed.
        /// </summary>
        /// <param name="vizWizardButton">The next button to be displayed.</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // set text for Finish button as this is the last step
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, MC3DesktopResources.Common.GLOBAL_FINISH);

            // Initialize must run before Bind so that the view has the user context when it loads
            // the entry. The entry is either a new one made by the list step or an existing one
            // picked there.
            vehicleWheelComposition1.Initialize(CurrentUserContext);
            // Binding to CurrentEntity shows whichever entry the list step placed in the shared
            // wizard context, for both add and edit.
            vehicleWheelComposition1.Bind(WizContext.CurrentEntity);
        }

        /// <summary>
        /// This method is called from AppWizard when the Next button is clicked. It returns the id of the next wizard to be opened.
        /// When 0 is returned, it indicates that the current step should be set to null to indicate that the wizard is in the same state as initial opening.
        /// </summary>
        /// <returns>The id of the next wizard step.</returns>
        public override int Next()
        {
            // data object filled from view data
            BFEnvironment enviroBF = GetBFEnvironment(CurrentUserContext);
            // Fill writes the view's values back into the same CurrentEntity object before the
            // save. Saving first would store the values as they were before editing.
            vehicleWheelComposition1.Fill(WizContext.CurrentEntity);
            // One save call serves both add and edit. CurrentOperationId is not read here, so the
            // save has to tell new entries from existing ones by the object itself.
            enviroBF.SaveLookupExternal(null, WizContext.CurrentEntity);

            // Going back to the list step makes it open again, and its WizardOpening reloads the
            // list and reselects the entry that was just saved.
            return (int)WizardContextWheelComposition.StepId.EntityList;
        }

        /// <summary>
        /// This method is called by the parent wizard form when it is closing. It gives the current step the opportunity to cancel the close operation if required.
        /// </summary>
        /// <param name="e">Event arguments passed in from parent form.</param>
        /// <returns>The id of the next wizard step.</returns>
        public override int Close(System.ComponentModel.CancelEventArgs e)
        {
            // we can allow exit here
            return (int)WizardContextWheelComposition.StepId.EntityList;
        }

        #endregion Base Members

    }
}
