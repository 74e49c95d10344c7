using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.ExportText
{
	/// <summary>
	/// Holds the state shared by the export text wizard steps: the current entity, the operation
	/// and the vehicle class the list is filtered by.
	/// </summary>
	public class WizardContextExportText : AppWizardContextBase<DOLookupExternal>
	{
		#region Enums

		/// <summary>
		/// Set by the list step before it moves to the edit step; Add goes with a newly created
		/// entity and Edit with a selected one.
		/// </summary>
		public enum OperationId
		{
			Add, 
			Edit, 
		}

		/// <summary>
		/// The numeric values are the step ids that CreateStep receives, so reordering these
		/// changes which page each id opens.
		/// </summary>
		public enum StepId
		{
			EntityList, 
			EntityEdit, 
		}
		
		#endregion
	
		#region CTor

		public WizardContextExportText(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, vehicleClass)
		{
		}

		#endregion

		#region Base Overrides

		/// <summary>
		/// Builds a fresh step page for an id; any id outside StepId gives null.
		/// </summary>
		protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
		{
			switch (stepId)
			{
				case (int)StepId.EntityList:
					return new WizardStepExportTextList(this.CurrentUserContext, this);
				case (int)StepId.EntityEdit:
					return new WizardStepExportTextEdit(this.CurrentUserContext, this);
				default:
					return null;
			}
		}

		/// <summary>
		/// The wizard opens on the list, so edits are always reached from it.
		/// </summary>
		protected override int FirstStepId => (int)StepId.EntityList;
		
		#endregion
	}

	/// <summary>
	/// What the export text edit step asks of the wizard after a save or close: None is step 0,
	/// the list (as AppWizardButton.None is 0).
	/// </summary>
	public enum EntityEditWizardButton
	{
		None
	}
}
