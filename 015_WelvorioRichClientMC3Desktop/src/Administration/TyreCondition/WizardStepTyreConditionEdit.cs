using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.TyreCondition
{
    /// <summary>
    /// TyreCondition edit wizard step [WizardStepTyreConditionEdit].
    /// </summary>
    public class WizardStepTyreConditionEdit : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Docked to fill the step. It holds the tyre condition fields of CurrentEntity from Bind
        /// in WizardOpened until Fill in Next.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.VehicleTyreCondition vehicleTyreCondition1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Default constructor for WizardStepTyreConditionEdit.
        /// </summary>
        public WizardStepTyreConditionEdit()
        {
            // Designer-only constructor. Without a wizard context, WizContext is not available to
            // WizardOpened or Next.
            InitializeComponent();
        }

        /// <summary>
        /// Alterantive constructor. Constructor requires a user context and a source wizard context.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="wizContextTyreCondition">The source wizard context.</param>
        public WizardStepTyreConditionEdit(ApplicationUserContext userContext, WizardContextTyreCondition wizContextTyreCondition) : base(userContext, wizContextTyreCondition)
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
            this.vehicleTyreCondition1 = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleTyreCondition();
            this.SuspendLayout();
            // 
            // vehicleTyreCondition1
            // 
            this.vehicleTyreCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleTyreCondition1.Location = new System.Drawing.Point(0, 0);
            this.vehicleTyreCondition1.Name = "vehicleTyreCondition1";
            this.vehicleTyreCondition1.Size = new System.Drawing.Size(560, 221);
            this.vehicleTyreCondition1.TabIndex = 0;
            // 
            // WizardStepTyreConditionEdit
            // 
            this.Controls.Add(this.vehicleTyreCondition1);
            this.Name = "WizardStepTyreConditionEdit";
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
            get { return Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.TyreCondition.WizardStepTyreConditionEdit.AppWizardStepTitle; }
        }

        /// <summary>
        /// This method is called when the wizard is opened. It gives the opportunity for a wizard step to do any special processing as needed.
        /// </summary>
        /// <param name="vizWizardButton">The next button to be displayed.</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // set text for Finish button as this is the last step
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, MC3DesktopResources.Common.GLOBAL_FINISH);

            // The view gets the user context before Bind loads the entry into it.
            vehicleTyreCondition1.Initialize(CurrentUserContext);
            // CurrentEntity is the new or chosen entry that the list step stored in the shared
            // context.
            vehicleTyreCondition1.Bind(WizContext.CurrentEntity);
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
            // Fill has to come before the save, otherwise the edited values would not be written.
            vehicleTyreCondition1.Fill(WizContext.CurrentEntity);
            // Add and edit go through the same save call. The operation id set by the list step is
            // not used here.
            enviroBF.SaveLookupExternal(null, WizContext.CurrentEntity);

            // Returning to the list step causes WizardOpening to reload the list and select the
            // saved entry.
            return (int)WizardContextTyreCondition.StepId.EntityList;
        }

        /// <summary>
        /// This method is called by the parent wizard form when it is closing. It gives the current step the opportunity to cancel the close operation if required.
        /// </summary>
        /// <param name="e">Event arguments passed in from parent form.</param>
        /// <returns>The id of the next wizard step.</returns>
        public override int Close(System.ComponentModel.CancelEventArgs e)
        {
            // we can allow exit here
            return (int)WizardContextTyreCondition.StepId.EntityList;
        }

        #endregion Base Members

     }
}
