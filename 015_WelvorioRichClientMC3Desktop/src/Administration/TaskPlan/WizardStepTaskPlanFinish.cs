/*
 * Hosts the TaskPlanFinish view as the last step of the task plan wizard, where the plan is saved.
 * On opening, Next is relabelled "Save" and the view is bound to the context's current entity.
 * Back copies the edits into the entity and returns to the step that belongs to the plan's Action.
 * Next copies the edits and saves OriginalEntity and CurrentEntity through BFWorkflow, then
 * returns to the entity list. Close returns to the list without copying or saving.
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

namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
	public class WizardStepTaskPlanFinish : AppWizardStepBase<DOTaskPlan>
	{
		#region Fields (2) 

		/// <summary>
		/// This view fills the whole step and is bound to WizContext.CurrentEntity.
		/// </summary>
		private TaskPlanFinish m_taskPlan;
		private IContainer components;
		#endregion Fields 

		#region Constructors (2) 

		public WizardStepTaskPlanFinish()
		{
			InitializeComponent();
		}

		public WizardStepTaskPlanFinish(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan)
			:
			base(userContext, wizContextTaskPlan)
		{
			InitializeComponent();
		}

		#endregion Constructors 

		#region Properties (1) 

		public override string StepTitle
		{
			get
			{
				return "Finish Task Plan";
			}
		}
		#endregion Properties 

		#region Methods (4) 

		// Protected Methods (1) 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Public Methods (4) 

		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// On this step the Next button performs the save, so its caption says so.
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
			m_taskPlan.Initialize(CurrentUserContext);
			m_taskPlan.Bind(WizContext.CurrentEntity);
		}

		public override int Back()
		{
			// Fill runs before the Action is read, so Back keeps any edits made on this page.
			m_taskPlan.Fill(WizContext.CurrentEntity);
			// Back returns to the step of the plan's action that the schedule step went on to.
			if (WizContext.CurrentEntity.Action == TaskPlanAction.PrintLetter)
				return (int)WizardContextTaskPlan.StepId.TaskPlanPrintLetter;
			// For example, an Action of RunExport leads back to TaskPlanRunExport, and SendEmail
			// leads back to TaskPlanSendEmail.
			if (WizContext.CurrentEntity.Action == TaskPlanAction.RunExport)
				return (int)WizardContextTaskPlan.StepId.TaskPlanRunExport;
			if (WizContext.CurrentEntity.Action == TaskPlanAction.SendEmail)
				return (int)WizardContextTaskPlan.StepId.TaskPlanSendEmail;
			if (WizContext.CurrentEntity.Action == TaskPlanAction.ExecuteScript)
				return (int)WizardContextTaskPlan.StepId.TaskPlanExecuteScript;

			// An action with no step of its own went on from the schedule step.
			return (int)WizardContextTaskPlan.StepId.TaskPlanSchedule;
		}
		public override int Next()
		{
			// Fill has to run before SaveTaskPlan, or the edits on this page would not be saved.
			BFWorkflow bfWorkflow = GetBFWorkflow(CurrentUserContext);
			m_taskPlan.Fill(WizContext.CurrentEntity);
			// The before and after pair both come from the shared context, and after the save the
			// wizard goes back to the list.
			bfWorkflow.SaveTaskPlan(WizContext.OriginalEntity, WizContext.CurrentEntity);

			return (int)WizardContextTaskPlan.StepId.EntityList;
		}
		public override int Close(CancelEventArgs e)
		{
			// Close leaves for the list without Fill or SaveTaskPlan, so nothing on this page is
			// saved.
			return (int)WizardContextTaskPlan.StepId.EntityList;
		}


		// Private Methods (1) 

		private void InitializeComponent()
		{
            this.m_taskPlan = new TaskPlanFinish();
            this.SuspendLayout();
            // 
            // m_taskPlan
            // 
            this.m_taskPlan.Dock = DockStyle.Fill;
            this.m_taskPlan.Location = new Point(0, 0);
            this.m_taskPlan.Name = "m_taskPlan";
            this.m_taskPlan.Size = new Size(560, 221);
            this.m_taskPlan.TabIndex = 0;
            // 
            // WizardStepTaskPlanFinish
            // 
            this.Controls.Add(this.m_taskPlan);
            this.Name = "WizardStepTaskPlanFinish";
            this.Size = new Size(560, 221);
            this.ResumeLayout(false);

		}
		#endregion Methods 
	}
}
