using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.ConstructionType
{
	#region Using

	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.BusinessUtilities.Events;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.Common.Constants;
	using System.Windows.Forms;	

	#endregion

	/// <summary>
	/// Summary description for WizardContextConstructionType.
	/// </summary>
	public class WizardContextConstructionType : AppWizardContextBase<DOLookupExternal>
	{
		#region Properties

		#region WizContext Step, Op Enumeration Types

		/// <summary>
		/// StepId Enumeration
		/// </summary>
		public enum StepId
		{
			/// <summary>
			/// EntityList StepId
			/// </summary>
			EntityList = 0,
			/// <summary>
			/// EntityEdit StepId
			/// </summary>
			EntityEdit = 1
		}

		/// <summary>
		/// OperationCode Enumeration
		/// </summary>
		public enum OperationId
		{
			/// <summary>
			/// Add OperationId
			/// </summary>
			Add = 0,
			/// <summary>
			/// Edit OperationId
			/// </summary>
			Edit = 1
		}

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// WizardContextConstructionType Constructor
		/// </summary>
		/// <param name="userContext">ApplicationUserContext</param>
		public WizardContextConstructionType(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
		{
		}

		#endregion

		#region Virtual/Abstract

		/// <summary>
		/// CreateStep Method
		/// </summary>
		/// <param name="stepId">Step Id</param>
		/// <returns>AppWizardStepBase</returns>
		protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
		{
			// Maps each StepId to its step control; any other id returns null.
			switch (stepId)
			{
				case (int)WizardContextConstructionType.StepId.EntityList:
				{
					return new WizardStepConstructionTypeList(CurrentUserContext, this);
				}
				case (int)WizardContextConstructionType.StepId.EntityEdit:
				{
					return new WizardStepConstructionTypeEdit(CurrentUserContext, this);
				}
				default:
				{
					return null;
				}
			}
		}

		/// <summary>
		/// FirstStepId Property
		/// </summary>
		protected override int FirstStepId
		{
			get
			{
				// The wizard always opens on the list step.
				return (int)WizardContextConstructionType.StepId.EntityList;
			}
		}

		#endregion
	}
}
