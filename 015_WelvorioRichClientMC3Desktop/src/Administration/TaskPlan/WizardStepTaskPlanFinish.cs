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
	/// <summary>
	/// Final task plan step. Next saves the plan, and Back returns to the step that matches the
	/// plan's action.
	/// </summary>
	public class WizardStepTaskPlanFinish : AppWizardStepBase<DOTaskPlan>
	{
		#region Fields (2) 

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
			WizContext.OnWizardButtonSetCaption(AppWizardButton.NextButton, "Save");
			m_taskPlan.Initialize(CurrentUserContext);
			m_taskPlan.Bind(WizContext.CurrentEntity);
		}

		public override int Back()
		{
			// Edits are stored before leaving, so they are kept when the user returns to this
			// step.
			m_taskPlan.Fill(WizContext.CurrentEntity);
			if (WizContext.CurrentEntity.Action == DOTaskPlan.TaskPlanAction.RunJob)
				return (int)WizardContextWorkflowPackage.StepId.TaskPlanRunJob;
			if (WizContext.CurrentEntity.Action == DOTaskPlan.TaskPlanAction.RunUri)
				return (int)WizardContextWorkflowPackage.StepId.TaskPlanRunUri;
			if (WizContext.CurrentEntity.Action == DOTaskPlan.TaskPlanAction.RunAssembly)
				return (int)WizardContextWorkflowPackage.StepId.TaskPlanRunAssembly;
			// The PackageBase action maps to the execute script step.
			if (WizContext.CurrentEntity.Action == DOTaskPlan.TaskPlanAction.PackageBase)
				return (int)WizardContextWorkflowPackage.StepId.TaskPlanExecuteScript;
			if (WizContext.CurrentEntity.Action == DOTaskPlan.TaskPlanAction.PersonMessage)
				return (int)WizardContextWorkflowPackage.StepId.TaskPlanPersonMessage;

			// An action not listed above cannot go back, and the step throws.
			throw new Exception("This operation is not supported.");
		}
		public override int Next()
		{
			BFWorkflow bfWorkflow = GetBFWorkflow(CurrentUserContext);
			// Fill must run before SaveTaskPlan, or the save would not include this step's values.
			m_taskPlan.Fill(WizContext.CurrentEntity);
			bfWorkflow.SaveTaskPlan(WizContext.OriginalEntity, WizContext.CurrentEntity);

			return (int)WizardContextWorkflowPackage.StepId.TaskPlanList;
		}
		public override int Close(CancelEventArgs e)
		{
			// Close returns to the list without saving.
			return (int)WizardContextWorkflowPackage.StepId.TaskPlanList;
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
