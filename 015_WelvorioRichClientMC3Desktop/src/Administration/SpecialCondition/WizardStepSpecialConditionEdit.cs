/*
 * The edit step of the special-condition wizard. When the step opens, it disables Back, relabels
 * Cancel as Close, and binds a SaleSpecialCondition view to the context's current entity. Next
 * copies the view's values into that entity, saves it through BFEnvironment.SaveLookupExternal,
 * and returns to the list step. Close returns to the list without copying or saving. Both paths go
 * back to the list step, so the wizard stays open after an edit.
 */
#region Using Directives

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.ComponentModel;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
    public class WizardStepSpecialConditionEdit : AppWizardStepBase<DOLookupExternal>
    {
        private SaleSpecialCondition viewEnvironment;

        private IContainer components;

        #region Constructors

        public WizardStepSpecialConditionEdit()
        {
            InitializeComponent();
        }

        public WizardStepSpecialConditionEdit(ApplicationUserContext userContext, WizardContextSpecialCondition wizContextSpecialCondition)
            : base(userContext, wizContextSpecialCondition)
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

        private void InitializeComponent()
        {
            this.viewEnvironment = new Welvorio.RichClient.MC3Controls.View.Administration.SaleSpecialCondition();
            this.SuspendLayout();
            // 
            // viewEnvironment
            // 
            this.viewEnvironment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewEnvironment.Location = new System.Drawing.Point(0, 0);
            this.viewEnvironment.Name = "viewEnvironment";
            this.viewEnvironment.Size = new System.Drawing.Size(560, 221);
            this.viewEnvironment.TabIndex = 0;
            // 
            // WizardStepSpecialConditionEdit
            // 
            this.Controls.Add(this.viewEnvironment);
            this.Name = "WizardStepSpecialConditionEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }

        #endregion

        #region Overriden Properties

        public override string StepTitle
        {
            get
            {
                return "Advanced";
            }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Initialize must run before Bind so that the view has the user context before it shows
        /// the entity. Binding uses the entity the context holds at open time.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "&Close");
            
            this.viewEnvironment.Initialize(this.CurrentUserContext);
            this.viewEnvironment.Bind(this.WizContext.CurrentEntity);
        }

        public override int Next()
        {
            BFEnvironment facade = GetBFEnvironment(this.CurrentUserContext);

            // Fill must come before the save; otherwise SaveLookupExternal would write the entity
            // without the edits made in the view.
            this.viewEnvironment.Fill(this.WizContext.CurrentEntity);

            facade.SaveLookupExternal(null, this.WizContext.CurrentEntity);
            // Returning id 0 makes the context build a new list step.
            return (int)WizardContextSpecialCondition.StepId.EntityList;
        }

        public override int Close(CancelEventArgs e)
        {
            // Leaves the entity unfilled and unsaved and does not touch e, so closing only
            // navigates back to the list.
            return (int)WizardContextSpecialCondition.StepId.EntityList;
        }

        #endregion
    }
}
