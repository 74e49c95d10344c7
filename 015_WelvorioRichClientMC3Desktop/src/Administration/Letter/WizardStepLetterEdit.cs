using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Control.Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Letter
{
    #region WizardStepLetterEdit Class

    /// <summary>
    /// Wizard step for editing a Letter.
    /// </summary>
    public class WizardStepLetterEdit : AppWizardStepBase<DOReportSpec>
    {

        #region Private Members

        /// <summary>
        /// Fully qualified so the field's type is not confused with the Letter namespace this file
        /// belongs to.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.Letter viewLetter;
        private System.ComponentModel.IContainer components = null;

        #endregion
        
        #region Class Construction and Destruction

        /// <summary>
        /// Initializes a new instance of WizardStepLetterEdit.
        /// </summary>
        public WizardStepLetterEdit()
            : base()
        {

            // Designer-only constructor; without a context, WizardOpened and Next cannot run.
            this.InitializeComponent();

        }// WizardStepLetterEdit

        /// <summary>
        /// Constructor for the WizardStepLetterEdit Class invokes AppWizardStepBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        /// <param name="wizContextLetter">WizardContextLetter.</param>
        public WizardStepLetterEdit(ApplicationUserContext userContext, WizardContextLetter wizContextLetter)
            : base(userContext, wizContextLetter)
        {

            // Builds the hosted view before the wizard calls WizardOpened.
            this.InitializeComponent();

        }// WizardStepLetterEdit

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Only a designer-created container is disposed; the view goes with Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Base disposal always runs, releasing the hosted view.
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

            this.viewLetter = new Welvorio.RichClient.MC3Controls.View.Administration.Letter();
            this.SuspendLayout();
            // 
            // viewLetter
            //
            this.viewLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewLetter.Location = new System.Drawing.Point(0, 0);
            this.viewLetter.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText1550();
            this.viewLetter.Size = new System.Drawing.Size(560, 221);
            this.viewLetter.TabIndex = 0;
            //
            // Controls
            //
            this.Controls.Add(this.viewLetter);
            //
            // WizardStepLetterEdit
            //
            this.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText1547();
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
            // Title text for the edit step, separate from the wizard window text.
            get { return ResourceUtilities.GetText1551(); }
        }

        #endregion

        #region AppWizardStepBase Members

        /// <summary>
        /// Initializes the edit dialog based on if an existing Letter
        /// is to be Edited or a new entity is being Added.
        /// </summary>
        /// <param name="vizWizardButton">AppWizardButton</param>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {

            //
            // Configure wizard caption in the navigation panel.
            //
            base.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // Next uses the same caption as in the drive system edit step, since both end by
            // saving.
            base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, ResourceUtilities.GetText48());

            //
            //  Setup view to edit and bind to the data object.
            //
            this.viewLetter.Initialize(base.CurrentUserContext);
            // Initialize before Bind so the view has the user context when it shows the entity.
            this.viewLetter.Bind(base.WizContext.CurrentEntity);

        }// WizardOpened

        /// <summary>
        /// Saves changes to the Letter.
        /// </summary>
        /// <returns>Int.</returns>
        public override int Next()
        {

            BFEnvironment bfEnvironment = this.GetBFEnvironment(base.CurrentUserContext);

            // The view's values must be copied into the entity before the save; otherwise the
            // values from before editing are stored.
            this.viewLetter.Fill(base.WizContext.CurrentEntity);
            // Add and edit share this save call; CurrentOperationId is not consulted.
            bfEnvironment.SaveReportSpec(null, base.WizContext.CurrentEntity);

            // Always returns 0; save failures surface only as exceptions from the facade.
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

    }// WizardStepLetterEdit

    #endregion

}
