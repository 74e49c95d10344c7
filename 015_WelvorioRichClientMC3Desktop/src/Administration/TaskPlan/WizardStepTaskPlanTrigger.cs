/*
 * Edits the trigger settings of the shared current task plan. It sits between the edit step and
 * the schedule step. Both Back and Next write the control into the entity first, so what was
 * entered is kept whether the user returns to the edit step or moves on.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;

    public class WizardStepTaskPlanTrigger : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        /// <summary>
        /// Trigger control docked to fill the step. It is bound to and filled from
        /// WizContext.CurrentEntity.
        /// </summary>
        private TaskPlanTrigger taskPlanTrigger = null;
        private System.ComponentModel.IContainer components = null;

        public WizardStepTaskPlanTrigger()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanTrigger(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.taskPlanTrigger = new TaskPlanTrigger();
            base.SuspendLayout();
            this.taskPlanTrigger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPlanTrigger.Location = new System.Drawing.Point(0, 0);
            this.taskPlanTrigger.Name = "taskPlanTrigger";
            this.taskPlanTrigger.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlanTrigger.TabIndex = 0;
            base.Controls.Add(this.taskPlanTrigger);
            base.Name = "WizardStepTaskPlanTrigger";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Goes back to step 1, EntityEdit, after saving the trigger settings into the entity.
        /// </summary>
        public override int Back()
        {
            this.taskPlanTrigger.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.EntityEdit;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Moves to the schedule step, whose Next chooses the action-specific step.
        /// </summary>
        public override int Next()
        {
            this.taskPlanTrigger.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanSchedule;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc90);
            }
        }

        /// <summary>
        /// Initialize runs before Bind, so the control has the user context before it loads the
        /// current plan.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.taskPlanTrigger.Initialize(base.CurrentUserContext);
            this.taskPlanTrigger.Bind(base.WizContext.CurrentEntity);
        }
    }
}
