/*
 * Each list command is wired to a lambda. Add and Edit store the entity and operation on the
 * wizard context and jump to the edit step. Delete asks for confirmation first. Activate toggles
 * the letter's Active flag and saves it. The view's LoadList request reloads the letter specs from
 * the environment facade.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Letter
{
	/// <summary>
	/// List step of the letter wizard (the step WizardContextLetter builds for StepId.EntityList):
	/// lists the letter report specs, sends add and edit to the edit step and (in)activates a letter.
	/// </summary>
	public class WizardStepLetterList : AppWizardStepBase<DOReportSpec>
	{
		private ListAction m_viewList;

		public WizardStepLetterList(ApplicationUserContext userContext, WizardContextLetter wizContextLetter)
			: base(userContext, wizContextLetter)
		{
			this.m_viewList = new ListAction();
			this.m_viewList.Dock = DockStyle.Fill;
			// A new letter-type report spec is created by the facade and opened in the edit step
			// as an Add.
			this.m_viewList.ClickAdd += (s, e) => Navigate(GetBFEnvironment(CurrentUserContext).CreateReport(ReportSpecType.Letter), WizardContextLetter.OperationId.Add);
			// Rows that are not DOReportSpec are ignored.
			this.m_viewList.ClickEdit += (s, e) => { if (e.DataObject is DOReportSpec spec) Navigate(spec, WizardContextLetter.OperationId.Edit); };
			this.m_viewList.ClickDelete += (s, e) =>
			{
				// The spec is deleted only when the user answers Yes.
				if (e.DataObject is DOReportSpec spec && ShowMessage("DELETE", string.Format("Are you sure that you want to delete the letter {0}?", spec.Name), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					GetBFEnvironment(CurrentUserContext).DeleteReportSpec(spec);
				}
			};
			// Activate/Inactivate flips the letter's flag and saves it, as the e-mail list does.
			this.m_viewList.ClickActivate += (s, e) => { if (e.DataObject is DOReportSpec spec) { spec.Active = !spec.Active; GetBFEnvironment(CurrentUserContext).SaveReportSpec(null, spec); } };
			this.m_viewList.LoadList += (s, e) => RefreshData();
			this.Controls.Add(this.m_viewList);
		}

		public override string StepTitle => "Letter List";

		public override void WizardOpening(AppWizardButton vizWizardButton)
		{
			// The view takes its "DOReportSpec" layout from class code and must be initialised
			// before it is filled.
			m_viewList.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, "DOReportSpec", null);
			RefreshData();
			// Re-selects the context's current entity, so coming back from the edit step keeps the
			// row selected.
			m_viewList.SelectedObject = WizContext.CurrentEntity;
		}

		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// This step is reached and left only through the list commands, so Back and Next are
			// hidden.
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
		}

		private void RefreshData()
		{
			m_viewList.RefreshView(GetBFEnvironment(CurrentUserContext).SelectReportSpecs(ReportSpecType.Letter, Guid.Empty, true));
		}

		private void Navigate(DOReportSpec entity, WizardContextLetter.OperationId operation)
		{
			// Entity and operation are set before navigating, because the edit step reads them
			// when it opens.
			WizContext.CurrentEntity = entity;
			WizContext.CurrentOperationId = (int)operation;
			WizContext.OnNavigateWizardStep((int)WizardContextLetter.StepId.EntityEdit);
		}
	}
}
