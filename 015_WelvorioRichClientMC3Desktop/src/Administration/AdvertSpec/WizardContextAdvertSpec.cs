using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.AdvertSpec
{
	#region using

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
	/// Summary description for WizardContextAdvertSpec.
	/// </summary>
	public class WizardContextAdvertSpec : AppWizardContextBase<DOAdvertSpec>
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
			EntityEdit = 1,
			/// <summary>
			/// EntitySettings StepId
			/// </summary>
			EntitySettings = 2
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
			Edit = 1,
			/// <summary>
			/// Settings OperationId
			/// </summary>
			Settings = 2
		}

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// WizardContextAdvertSpec Constructor
		/// </summary>
		/// <param name="userContext">ApplicationUserContext</param>
		public WizardContextAdvertSpec(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
		{
		}

		#endregion

		#region Virtual/Abstract

		/// <summary>
		/// CreateStep Method
		/// </summary>
		/// <param name="stepId">Step Id</param>
		/// <returns>AppWizardStepBase</returns>
		protected override AppWizardStepBase<DOAdvertSpec> CreateStep(int stepId)
		{
			// Only the list and edit steps are built here; EntitySettings and any other id fall to
			// the default case and return null.
			switch (stepId)
			{
				case (int)WizardContextAdvertSpec.StepId.EntityList:
				{
					return new WizardStepAdvertSpecList(CurrentUserContext, this);
				}
				case (int)WizardContextAdvertSpec.StepId.EntityEdit:
				{
					return new WizardStepAdvertSpecEdit(CurrentUserContext, this);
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
				return (int)WizardContextAdvertSpec.StepId.EntityList;
			}
		}

		#endregion
	}
}
