/*
 * Settings step for task plans whose action prints a letter, reached from the schedule step and
 * leading to the finish step. It binds the shared current plan when opened. It writes the
 * control's values back on both Back and Next, so edits made here survive moving in either
 * direction.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;

    public class WizardStepTaskPlanPrintLetter : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        /// <summary>
        /// Settings control docked to fill the step. It is bound to and filled from
        /// WizContext.CurrentEntity.
        /// </summary>
        private TaskPlanPrintLetter taskPlanPrintLetter = null;
        private System.ComponentModel.IContainer components = null;

        public WizardStepTaskPlanPrintLetter()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanPrintLetter(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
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
            this.taskPlanPrintLetter = new TaskPlanPrintLetter();
            base.SuspendLayout();
            this.taskPlanPrintLetter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPlanPrintLetter.Location = new System.Drawing.Point(0, 0);
            this.taskPlanPrintLetter.Name = "taskPlanPrintLetter";
            this.taskPlanPrintLetter.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlanPrintLetter.TabIndex = 0;
            base.Controls.Add(this.taskPlanPrintLetter);
            base.Name = "WizardStepTaskPlanSendEmail";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Filling before going back keeps the letter settings on the entity when the schedule step
        /// binds it again.
        /// </summary>
        public override int Back()
        {
            this.taskPlanPrintLetter.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanSchedule;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Writes the settings into the entity and goes straight to the finish step, passing over
        /// the other action steps.
        /// </summary>
        public override int Next()
        {
            this.taskPlanPrintLetter.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanFinish;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0x2401);
            }
        }

        /// <summary>
        /// Initialize is called before Bind, giving the control the user context before it loads
        /// the plan.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.taskPlanPrintLetter.Initialize(base.CurrentUserContext);
            this.taskPlanPrintLetter.Bind(base.WizContext.CurrentEntity);
        }
    }
}
