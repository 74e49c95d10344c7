using System;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.BodyStyle
{
	/// <summary>
	/// Holds state for the body style wizard: which step is shown and whether the current lookup is
	/// being added or edited.
	/// </summary>
	public class WizardContextBodyStyle : AppWizardContextBase<DOLookupExternal>
	{
		#region Type(s)

		/// <summary>
		/// Enum list of this wizard's operation ID.
		/// </summary>
		public enum OperationId
		{
			/// <summary>
			/// Values are cast to int for CurrentOperationId, so reordering members changes the
			/// stored numbers.
			/// </summary>
			Add,
			Edit
		}

		/// <summary>
		/// Enum list of this wizard's step ID.
		/// </summary>
		public enum StepId
		{
			/// <summary>
			/// Cast to int for CreateStep and FirstStepId, so order matters: EntityList is 0,
			/// EntityEdit is 1.
			/// </summary>
			EntityList,
			EntityEdit
		}
		#endregion Type(s)

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardContextBodyStyle class using the
		/// specified user context and vehicle class.
		/// </summary>
		/// <param name="userContext">The user context.</param>
		/// <param name="vehicleClass">The vehicle class.</param>
		public WizardContextBodyStyle(ApplicationUserContext userContext, VehicleClass vehicleClass)
			: base(userContext, vehicleClass)
		{
		}

		#endregion Constructor(s) / Destructor

		#region Overrideable Method(s)

		/// <summary>
		/// A new step instance is built per request, and each gets this context so both steps share
		/// CurrentEntity. Unknown ids yield null.
		/// </summary>
		protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
		{
			switch (stepId)
			{
				case ( int ) StepId.EntityList:
					return new WizardStepBodyStyleList(base.CurrentUserContext, this );
				case ( int ) StepId.EntityEdit:
					return new WizardStepBodyStyleEdit(base.CurrentUserContext, this );
				default:
					return null;
			}
		}

		/// <summary>
		/// The wizard always starts on the list step.
		/// </summary>
		protected override int FirstStepId
		{
			get
			{
				return ( int ) StepId.EntityList;
			}
		}

		#endregion Overrideable Method(s)
	}
}
