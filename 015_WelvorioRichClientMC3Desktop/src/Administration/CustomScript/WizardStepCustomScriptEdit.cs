/*
 * Is the edit step of the custom script wizard. It shows a configuration view bound to the
 * wizard's current lookup entity and writes the view back on Next. On opening it adjusts the Back
 * button, sets up the view with the user context and binds the entity that the list step chose.
 * Next copies the view's values into that same entity, saves it through the environment business
 * facade and returns to the list. Close returns to the list without copying the view into the
 * entity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.CustomScript
{
    public class WizardStepCustomScriptEdit : AppWizardStepBase<DOLookupExternal>
    {
        // ---------------------------------------------------------------------
        private ConfigCustomScript viewConfigCustomScript;
        private System.ComponentModel.Container components = null;

        // ---------------------------------------------------------------------
        public WizardStepCustomScriptEdit()
        {
            // This constructor only builds the layout and has no user context or wizard context.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardStepCustomScriptEdit(
            ApplicationUserContext userContext,
            WizardContextCustomScript wizContextCustomScript
            )
            : base(userContext, wizContextCustomScript)
        {
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so the null check prevents a null call.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            this.viewConfigCustomScript = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigCustomScript();
            this.SuspendLayout();
            // 
            // viewConfigCustomScript
            // 
            this.viewConfigCustomScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewConfigCustomScript.Location = new System.Drawing.Point(0, 0);
            this.viewConfigCustomScript.Name = "viewConfigCustomScript";
            this.viewConfigCustomScript.Size = new System.Drawing.Size(560, 221);
            this.viewConfigCustomScript.TabIndex = 0;
            // 
            // WizardStepCustomScriptEdit
            // 
            this.Controls.Add(this.viewConfigCustomScript);
            this.Name = "WizardStepCustomScriptEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }
        #endregion


        // ---------------------------------------------------------------------
        public override String StepTitle
        {
            get
            {
                // The title is a literal string, while the list step takes its text from
                // resources.
                return "Custom Script";
            }
        }

        // ---------------------------------------------------------------------
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back is disabled each time the step opens, as on the other edit steps; Next saves.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // Back is relabelled with the shared Close caption.
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Back, UiCommon.ButtonClose);
            // The view is set up with the current user context before Bind loads the entity's
            // values into it. Both calls repeat on every opening, so the view always shows the
            // entity chosen last on the list.
            viewConfigCustomScript.Initialize(CurrentUserContext);
            viewConfigCustomScript.Bind(WizContext.CurrentEntity);
        }

        // ---------------------------------------------------------------------
        public override Int32 Next()
        {
            // The facade is fetched on each Next rather than kept in a field.
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Fill must come before the save, or the save would write the entity without the
            // values entered in the view.
            viewConfigCustomScript.Fill(WizContext.CurrentEntity);
            // The first argument is null. If the save throws, the return below is not reached.
            bfEnvironment.SaveLookupExternal(null, WizContext.CurrentEntity);

            // Back on the list step, WizardOpened reloads the records, so the saved values appear
            // in the list.
            return (Int32)WizardContextCustomScript.StepId.EntityList;
        }

        // ---------------------------------------------------------------------
        public override Int32 Close(CancelEventArgs e)
        {
            // No Fill happens here, so values typed into the view are not copied into the entity.
            return (Int32)WizardContextCustomScript.StepId.EntityList;
        }
    }
}
