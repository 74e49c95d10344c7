/*
 * Hosts the TaskPlanExecuteScript view as one step of the task plan wizard. WizardOpened gives the
 * view the user context and binds it to the context's current entity. Back and Next first copy the
 * view's edits into that entity with Fill and then return the id of the step to go to. Close
 * returns to the entity list without Fill.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
	public class WizardStepTaskPlanExecuteScript : AppWizardStepBase<DOTaskPlan>
	{
		#region Fields (2) 

		/// <summary>
		/// This editing view fills the whole step, and its contents move to and from
		/// WizContext.CurrentEntity.
		/// </summary>
		private TaskPlanExecuteScript m_taskPlan;
		private IContainer components;
		#endregion Fields 

		#region Constructors (2) 

		public WizardStepTaskPlanExecuteScript()
		{
			InitializeComponent();
		}

		public WizardStepTaskPlanExecuteScript(ApplicationUserContext userContext, WizardContextTaskPlan wizContextTaskPlan)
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
				return "Task Plan Execute Script";
			}
		}
		#endregion Properties 

		#region Methods (6) 

		// Protected Methods (1) 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Public Methods (5) 

		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// The view is bound again each time the step opens, so coming back here shows the
			// entity's current values.
			m_taskPlan.Initialize(CurrentUserContext);
			m_taskPlan.Bind(WizContext.CurrentEntity);
		}

		public override int Back()
		{
			// Fill runs before leaving, so edits made here are kept when going back as well as
			// forward.
			m_taskPlan.Fill(WizContext.CurrentEntity);
			// Back always leads to the schedule step, whatever action was chosen.
			return (int)WizardContextTaskPlan.StepId.TaskPlanSchedule;
		}
		public override int Next()
		{
			m_taskPlan.Fill(WizContext.CurrentEntity);
			// Next leads to the finish step, where the plan is saved.
			return (int)WizardContextTaskPlan.StepId.TaskPlanFinish;
		}
		public override int Close(CancelEventArgs e)
		{
			// No Fill runs here, so edits on this view are not copied into the entity.
			return (int)WizardContextTaskPlan.StepId.EntityList;
		}


		// Private Methods (1) 

		private void InitializeComponent()
		{
			this.m_taskPlan = new TaskPlanExecuteScript();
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
			// WizardStepTaskPlanExecuteScript
			// 
			this.Controls.Add(this.m_taskPlan);
			this.Name = "WizardStepScheduleCreate";
			this.Size = new Size(560, 221);
			this.ResumeLayout(false);

		}
		#endregion Methods 
	}
}
