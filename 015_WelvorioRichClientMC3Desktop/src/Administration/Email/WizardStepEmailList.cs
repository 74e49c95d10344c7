/*
 * Shows the email report specs in a list control and turns its clicks and commands into wizard
 * operations. WizardOpening sets up the view from the "WIZARD_STEP_EMAIL_LIST" definition, loads
 * the Email specs and selects again the entity last held by the wizard context. Add and edit put
 * an entity and an operation id into the shared wizard context and then navigate to the edit step.
 * Delete asks for confirmation and refuses system emails, and activate flips the Active flag and
 * saves. Commands from the list carry a command name and an id, and the id is looked up before
 * anything is done with it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Email
{
	public class WizardStepEmailList : AppWizardStepBase<DOReportSpec>
	{
		#region Fields (2) 

		/// <summary>
		/// The one child control, which fills the step. InitializeComponent wires its events to the
		/// handlers below.
		/// </summary>
		private ListAction m_viewList;
		private IContainer components;
		#endregion Fields 

		#region Constructors (2) 

		public WizardStepEmailList()
		{
			InitializeComponent();
		}

		public WizardStepEmailList(ApplicationUserContext userContext, WizardContextEmail wizContextEmail)
			:
			base(userContext, wizContextEmail)
		{
			InitializeComponent();
		}
				
		#endregion Constructors 

		#region Properties (1) 

		public override string StepTitle
		{
			get
			{
				return "Email List";
			}
		}
		#endregion Properties 

		#region Methods (15) 

		// Protected Methods (1) 

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		// Public Methods (1) 

		public override void WizardOpening(AppWizardButton vizWizardButton)
		{
			// The order matters: the view definition is set up first, then the rows are loaded,
			// and only then is the context's current entity selected, for example the one just
			// edited.
			m_viewList.InitializeView(base.CurrentUserContext, ViewDefinitionSource.BackOffice, "WIZARD_STEP_EMAIL_LIST", null);
			RefreshData();
			m_viewList.SelectedObject = WizContext.CurrentEntity;
		}


		// Private Methods (13) 
		private void InitializeComponent()
		{
			this.m_viewList = new ListAction();
			this.SuspendLayout();
			// 
			// m_viewList
			// 
			this.m_viewList.Dock = DockStyle.Fill;
			this.m_viewList.Location = new Point(0, 0);
			this.m_viewList.Name = "m_viewList";
			this.m_viewList.Size = new Size(400, 208);
			this.m_viewList.TabIndex = 0;
			this.m_viewList.ClickDelete += new DataObjectEventHandler(ClickDelete);
			this.m_viewList.ClickEdit += new DataObjectEventHandler(ClickEdit);
			this.m_viewList.LoadList += new DataObjectEventHandler(ReloadData);
			this.m_viewList.ClickActivate += new DataObjectEventHandler(ClickActivateDeactivateEmail);
			this.m_viewList.ClickAdd += new EventHandler(ClickAdd);
			this.m_viewList.CommandInvoked += new CommandInvokedEventHandler(InvokeCommand);

			this.Controls.Add(this.m_viewList);
			this.Name = "WizardStepList";
			this.Size = new Size(400, 208);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Back and Next are hidden, which leaves the Cancel button, relabelled Exit, as the way
		/// out of the list.
		/// </summary>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "Exit");
		}

		private void RefreshData()
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
			// Only specs of type Email are asked for, with Guid.Empty and true passed as the other
			// arguments.
			m_viewList.RefreshView(bfEnvironment.SelectReportSpecs(ReportSpecType.Email, Guid.Empty, true));
		}

		private void AddEmail()
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// A new spec is created through the facade and placed in the shared context, where the
			// edit step reads it.
			WizContext.CurrentEntity = bfEnvironment.CreateReport(ReportSpecType.Email);
			WizContext.CurrentOperationId = (int)WizardContextEmail.OperationId.Add;

			// Navigation uses the step ids and the operation ids of
			// WizardContextEmail, cast to int.
			WizContext.OnNavigateWizardStep((int)WizardContextEmail.StepId.EntityEdit);
		}

		private void EditEmail(DOReportSpec entity)
		{
			// The entity passed in is stored as it is, with no fresh copy loaded here.
			WizContext.CurrentEntity = entity;
			WizContext.CurrentOperationId = (int)WizardContextEmail.OperationId.Edit;
			WizContext.OnNavigateWizardStep((int)WizardContextEmail.StepId.EntityEdit);
		}

		private void DeleteEmail(DOReportSpec entity)
		{
			// System emails are blocked before any confirmation is shown, and other emails are
			// deleted only on Yes.
			if (!entity.EmailIsSystem)
			{
				string message = string.Format("Are you sure that you want to delete the email {0}?", entity.Name);
				if (ShowMessage("DELETE？", message, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					GetBFEnvironment(CurrentUserContext).DeleteReportSpec(entity);
				}
			}
			else
			{
				ShowMessage("Information", "The System emails cannot be deleted.", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void ActivateDeactivateEmail(DOReportSpec entity)
		{
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
			// The flag is flipped on the entity in place and saved with null as the first
			// argument, and the list is not reloaded here.
			entity.Active = !entity.Active;
			bfEnvironment.SaveReportSpec(null, entity);
		}

		private void ClickAdd(object sender, EventArgs e)
		{
			AddEmail();
		}

		private void ClickEdit(object sender, DataObjectEventArgs e)
		{
			// An event whose DataObject is null or not a DOReportSpec is ignored, and the same
			// holds for the delete and activate handlers.
			DOReportSpec entityType = e.DataObject as DOReportSpec;
			if (entityType != null)
				EditEmail(entityType);
		}

		private void ClickDelete(object sender, DataObjectEventArgs e)
		{
			DOReportSpec entityType = e.DataObject as DOReportSpec;
			if (entityType != null)
				DeleteEmail(entityType);
		}
		private void ClickActivateDeactivateEmail(object sender, DataObjectEventArgs e)
		{
			DOReportSpec entityType = e.DataObject as DOReportSpec;
			if (entityType != null)
				ActivateDeactivateEmail(entityType);
		}

		private void ReloadData(object sender, DataObjectEventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// "AddButton" needs no selected row, so it is handled before the id check. Other commands
		/// act only with a non-empty id, which is looked up again through the facade.
		/// </summary>
		private void InvokeCommand(object sender, CommandEventArgs e)
		{
			if (e.Command.Equals("AddButton"))
			{
				AddEmail();
				return;
			}

			if (e.Id != Guid.Empty)
			{

				BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
				DOReportSpec entity = bfEnvironment.SelectReportSpec(e.Id);

				// A command with an id that is neither "DefineEmail" nor "DeleteEmail" loads the
				// entity and then does nothing.
				if (e.Command.Equals("DefineEmail"))
				{
					EditEmail(entity);
				}

				if (e.Command.Equals("DeleteEmail"))
				{
					DeleteEmail(entity);
					// The list is reloaded after the prompt whether or not the user confirmed the
					// delete.
					RefreshData();
				}
			}
		}
		#endregion Methods 
	}
}
