/*
 * Hosts the task plan editing control as the first editing step after the list. It binds the
 * shared current plan when the step opens and writes the control back into it before moving on to
 * the trigger step.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class WizardStepTaskPlanEdit : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        /// <summary>
        /// Editing control docked to fill the step. It reads from and writes to
        /// WizContext.CurrentEntity.
        /// </summary>
        private TaskPlan taskPlan = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout only and leaves the user context and wizard context unset.
        /// </summary>
        public WizardStepTaskPlanEdit()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanEdit(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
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
            this.taskPlan = new TaskPlan();
            base.SuspendLayout();
            this.taskPlan.Dock = DockStyle.Fill;
            this.taskPlan.Location = new System.Drawing.Point(0, 0);
            this.taskPlan.Name = "taskPlan";
            this.taskPlan.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlan.TabIndex = 0;
            base.Controls.Add(this.taskPlan);
            base.Name = "WizardStepTaskPlanEdit";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// Copies the control's values into the current entity before leaving, so the trigger step
        /// binds the edited plan.
        /// </summary>
        public override int Next()
        {
            this.taskPlan.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanTrigger;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc7d);
            }
        }

        /// <summary>
        /// Back is disabled, so this step can only be left forward or by closing. Initialize is
        /// called before Bind, giving the control the user context before it shows the entity.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            base.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            this.taskPlan.Initialize(base.CurrentUserContext);
            this.taskPlan.Bind(base.WizContext.CurrentEntity);
        }
    }
}
