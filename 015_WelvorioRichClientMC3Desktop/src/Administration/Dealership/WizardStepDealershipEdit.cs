/*
 * Is the main edit step of the dealership wizard. It binds a dealership view to the company in the
 * wizard context and copies the view back into that company when the step is left forward or back.
 * The list step stores the entity and the Add or Edit operation in the context before navigating
 * here, and this step reads that operation to choose its heading text. Nothing is saved in this
 * file. Next fills the entity and moves on to the physical address step, Back fills it and returns
 * to the list, and Close returns to the list without filling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
    public class WizardStepDealershipEdit : AppWizardStepBase<DOCompany>
    {
        // ---------------------------------------------------------------------
        private Welvorio.RichClient.MC3Controls.View.Administration.Dealership viewDealership;
        private System.ComponentModel.Container components = null;

        // ---------------------------------------------------------------------
        public WizardStepDealershipEdit()
        {
            // This constructor only builds the layout and has no wizard context.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public WizardStepDealershipEdit(
            ApplicationUserContext userContext,
            WizardContextDealership wizContextDealership
            )
            : base(userContext, wizContextDealership)
        {
            // The shared wizard context passed here carries the company that was chosen or created
            // on the list step.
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
            this.viewDealership = new Welvorio.RichClient.MC3Controls.View.Administration.Dealership();
            this.SuspendLayout();
            // 
            // viewDealership
            // 
            this.viewDealership.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewDealership.Location = new System.Drawing.Point(0, 0);
            this.viewDealership.Name = "viewDealership";
            this.viewDealership.Size = new System.Drawing.Size(550, 339);
            this.viewDealership.TabIndex = 0;
            // 
            // WizardStepDealershipEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.viewDealership);
            this.Name = "WizardStepDealershipEdit";
            this.Size = new System.Drawing.Size(550, 339);
            this.ResumeLayout(false);

        }
        #endregion

        // ---------------------------------------------------------------------
        public override String StepText
        {
            get
            {
                // For a new dealership, CurrentOperationId is Add (0) and this returns the add
                // text; for an opened one it is Edit (1) and this returns the edit text.
                if (this.WizContext.CurrentOperationId == (Int32)WizardContextDealership.OperationId.Add) return AdministrationResources.WizardStepDealershipEditTextAdd;
                if (this.WizContext.CurrentOperationId == (Int32)WizardContextDealership.OperationId.Edit)return AdministrationResources.WizardStepDealershipEditTextEdit;
                // Any other operation value gives no step text.
                return null;
            }
        }

        // ---------------------------------------------------------------------
        public override String StepTitle
        {
            get
            { 
                // The title is the same for both adding and editing; only the step text changes
                // with the operation.
                return AdministrationResources.WizardStepDealershipEditTitle;
            }
        }

        // ---------------------------------------------------------------------
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back is disabled each time the step opens, as on the other edit steps; Next goes on
            // to the address steps.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // The view is set up with the user context before Bind loads the entity's values into
            // it. Both calls repeat on each opening, so coming back from a later step shows the
            // values already filled in.
            viewDealership.Initialize(CurrentUserContext);
            viewDealership.Bind(WizContext.CurrentEntity);
        }

        // ---------------------------------------------------------------------
        public override Int32 Next()
        {
            // The view is copied into the shared entity before leaving, so the next steps work on
            // the values entered here.
            viewDealership.Fill(WizContext.CurrentEntity);
            // EntityPhysicalAddress is StepId 2.
            return (Int32)WizardContextDealership.StepId.EntityPhysicalAddress;
        }

        // ---------------------------------------------------------------------
        public override Int32 Back()
        {
            // Back also copies the view's values into the entity before returning to the list.
            viewDealership.Fill(WizContext.CurrentEntity);
            return (Int32)WizardContextDealership.StepId.EntityList;
        }

        // ---------------------------------------------------------------------
        public override Int32 Close(CancelEventArgs e)
        {
            // Close returns to the list without calling Fill, so the view's values are not copied
            // into the entity.
            return (Int32)WizardContextDealership.StepId.EntityList;
        }
    }
}
