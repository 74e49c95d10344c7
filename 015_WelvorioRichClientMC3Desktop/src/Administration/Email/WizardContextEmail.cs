/*
 * Configures the email wizard, whose entity is a DOReportSpec. It turns step ids into new list or
 * edit step controls that share this context, and the wizard starts at the list step.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Email
{
	public class WizardContextEmail : AppWizardContextBase<DOReportSpec>
	{
		#region Enums

		public enum OperationId
		{
			Add, 
			Edit, 
		}

		public enum StepId
		{
			EntityList, 
			EntityEdit, 
		}
		
		#endregion
	
		#region CTor

		public WizardContextEmail(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, vehicleClass)
		{
		}

		#endregion

		#region Base Overrides

		protected override AppWizardStepBase<DOReportSpec> CreateStep(int stepId)
		{
			switch (stepId)
			{
				case (int)StepId.EntityList:
					return new WizardStepEmailList(this.CurrentUserContext, this);
				case (int)StepId.EntityEdit:
					return new WizardStepEmailEdit(this.CurrentUserContext, this);
				default:
					// An id other than the two StepId values yields no step.
					return null;
			}
		}

		protected override int FirstStepId => (int)StepId.EntityList;
		
		#endregion
	}
}
