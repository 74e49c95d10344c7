/*
 * Edits the schedule of the current task plan, then branches on its action. Next first writes the
 * control's values into the entity and then picks the following step from the plan's Action, so
 * each action type gets its own settings step. When the action differs from the one in
 * OriginalEntity, the custom fields are cleared and a fresh original copy is taken. Back returns
 * to the trigger step.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System;
    using System.ComponentModel;

    public class WizardStepTaskPlanSchedule : AppWizardStepBase<Welvorio.Package.Core.DataObjects.DOTaskPlan>
    {
        private TaskPlanSchedule taskPlanSchedule = null;
        private System.ComponentModel.IContainer components = null;

        public WizardStepTaskPlanSchedule()
        {
            this.InitializeComponent();
        }

        public WizardStepTaskPlanSchedule(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan) : base(userContext, wizContextTaskPlan)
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
            this.taskPlanSchedule = new TaskPlanSchedule();
            base.SuspendLayout();
            this.taskPlanSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.taskPlanSchedule.Location = new System.Drawing.Point(0, 0);
            this.taskPlanSchedule.Name = "taskPlanSchedule";
            this.taskPlanSchedule.Size = new System.Drawing.Size(0x230, 0xdd);
            this.taskPlanSchedule.TabIndex = 0;
            base.Controls.Add(this.taskPlanSchedule);
            base.Name = "WizardStepTaskPlanSchedule";
            base.Size = new System.Drawing.Size(0x230, 0xdd);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Writes the schedule into the entity before going back, so the trigger step's later Next
        /// returns here with the values intact.
        /// </summary>
        public override int Back()
        {
            this.taskPlanSchedule.Fill(base.WizContext.CurrentEntity);
            return (int) WizardContextTaskPlan.StepId.TaskPlanTrigger;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        /// <summary>
        /// The step numbers 4 to 8 match StepId. For example, a plan whose original action was
        /// PrintLetter and which is now set to SendEmail has its custom fields cleared, gets a new
        /// original copy, and returns 6, the send-email step. A later pass with SendEmail unchanged
        /// leaves the fields alone.
        /// </summary>
        public override int Next()
        {
            DOTaskPlan currentEntity;
            base.GetBFWorkflow(base.CurrentUserContext);
            this.taskPlanSchedule.Fill(base.WizContext.CurrentEntity);
            // When OriginalEntity is null, nothing is cleared. The fields are cleared before the
            // copy is taken, so the new original also has none, and a second pass with the same
            // action does not clear again.
            if ((base.WizContext.OriginalEntity != null) && (base.WizContext.CurrentEntity.Action != base.WizContext.OriginalEntity.Action))
            {
                base.WizContext.CurrentEntity.ClearCustomFields();
                currentEntity = (DOTaskPlan) base.WizContext.CurrentEntity.Copy();
                base.WizContext.OriginalEntity = currentEntity;
            }
            if (base.WizContext.CurrentEntity.Action == TaskPlanAction.PrintLetter)
            {
                return 4;
            }
            if (base.WizContext.CurrentEntity.Action == TaskPlanAction.RunExport)
            {
                return 5;
            }
            if (base.WizContext.CurrentEntity.Action == TaskPlanAction.SendEmail)
            {
                return 6;
            }
            if (base.WizContext.CurrentEntity.Action == TaskPlanAction.ExecuteScript)
            {
                return 7;
            }
            // A general task has no settings step and goes straight to the finish step; any other
            // unknown action throws.
            if (base.WizContext.CurrentEntity.Action != TaskPlanAction.CreateGeneralTask)
            {
                throw new Exception(dc45.a(0xfc1d));
            }
            return 8;
        }

        public override string StepTitle
        {
            get
            {
                return dc45.a(0xfc35);
            }
        }

        /// <summary>
        /// Initialize is called before Bind, giving the control the user context before it shows
        /// the plan.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.taskPlanSchedule.Initialize(base.CurrentUserContext);
            this.taskPlanSchedule.Bind(base.WizContext.CurrentEntity);
        }
    }
}
