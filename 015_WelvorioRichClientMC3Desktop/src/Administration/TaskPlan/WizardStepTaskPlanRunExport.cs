/*
 * Settings step for task plans whose action runs an export, reached from the schedule step and
 * leading to the finish step. The shared current plan is bound when the step opens. Both Back and
 * Next copy the control's values into the plan first, so the export settings are kept whichever
 * way the user leaves.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;

    public class WizardStepTaskPlanRunExport : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        /// <summary>
        /// Export settings control docked to fill the step. It works on WizContext.CurrentEntity.
        /// </summary>
        private TaskPlanRunExport taskPlanRunExport = null;
        private System.ComponentModel.IContainer components = null;

        public WizardStepTaskPlanRunExport()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanRunExport(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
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
            this.taskPlanRunExport = new TaskPlanRunExport();
            base.SuspendLayout();
            this.taskPlanRunExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPlanRunExport.Location = new System.Drawing.Point(0, 0);
            this.taskPlanRunExport.Name = "taskPlanRunExport";
            this.taskPlanRunExport.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlanRunExport.TabIndex = 0;
            base.Controls.Add(this.taskPlanRunExport);
            base.Name = "WizardStepTaskPlanSendEmail";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Saving into the entity before returning lets the schedule step see the export settings
        /// entered so far.
        /// </summary>
        public override int Back()
        {
            this.taskPlanRunExport.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanSchedule;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Fills the entity, then skips every other action step and moves to the finish step.
        /// </summary>
        public override int Next()
        {
            this.taskPlanRunExport.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanFinish;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc68);
            }
        }

        /// <summary>
        /// The control receives the user context through Initialize before Bind loads the current
        /// plan into it.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.taskPlanRunExport.Initialize(base.CurrentUserContext);
            this.taskPlanRunExport.Bind(base.WizContext.CurrentEntity);
        }
    }
}
