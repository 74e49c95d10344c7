/*
 * Settings step for task plans whose action sends an email, reached from the schedule step and
 * leading to the finish step. It binds the shared current plan when opened. The email settings are
 * copied back into the plan on both Back and Next, so they are kept whether the user returns or
 * continues.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;

    public class WizardStepTaskPlanSendEmail : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        /// <summary>
        /// Email settings control docked to fill the step. It reads and writes
        /// WizContext.CurrentEntity.
        /// </summary>
        private TaskPlanSendEmail taskPlanSendEmail = null;
        private System.ComponentModel.IContainer components = null;

        public WizardStepTaskPlanSendEmail()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanSendEmail(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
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
            this.taskPlanSendEmail = new TaskPlanSendEmail();
            base.SuspendLayout();
            this.taskPlanSendEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPlanSendEmail.Location = new System.Drawing.Point(0, 0);
            this.taskPlanSendEmail.Name = "taskPlanSendEmail";
            this.taskPlanSendEmail.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlanSendEmail.TabIndex = 0;
            base.Controls.Add(this.taskPlanSendEmail);
            base.Name = "WizardStepTaskPlanSendEmail";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Filling before the return keeps the email settings on the entity when the schedule step
        /// binds it again.
        /// </summary>
        public override int Back()
        {
            this.taskPlanSendEmail.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanSchedule;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Stores the email settings, then moves directly to the finish step and skips the other
        /// action steps.
        /// </summary>
        public override int Next()
        {
            this.taskPlanSendEmail.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanFinish;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc0b);
            }
        }

        /// <summary>
        /// Initialize runs before Bind, so the control has the user context when the current plan
        /// is loaded.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.taskPlanSendEmail.Initialize(base.CurrentUserContext);
            this.taskPlanSendEmail.Bind(base.WizContext.CurrentEntity);
        }
    }
}
