using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;


namespace Welvorio.RichClient.MC3Desktop.Administration.EngineType
{
	/// <summary>
	/// Wizard context for the engine type administration; it holds the vehicle class, the current
	/// entity and the operation, and builds the steps by id.
	/// </summary>
	public class WizardContextEngineType :
		AppWizardContextBase<DOLookupExternal>
	{
		#region enums

        /// <summary>
        /// The IDs of the steps in this wizard
        /// </summary>
        public enum StepId
        {
            EntityList = 0,
            EntityEdit = 1
        }


        /// <summary>
        /// Operations that can be performed in this wizard.
        /// </summary>
        public enum OperationId
        {
            Add = 0,
            Edit = 1,
        }

		#endregion

		#region Constructors


        /// <summary>
        /// General constructor -- to be used when the business entity must be determined, presumably from 
        /// the first step.
        /// </summary>
        /// <param name="userContext">Global user context</param>
        public WizardContextEngineType(
            ApplicationUserContext userContext,
            VehicleClass vehicleClass) :
            base(userContext,vehicleClass)
        {
        }

		#endregion

		#region Public/protected methods

        /// <summary>
        /// Create a wizard step of the given id
        /// </summary>
        /// <param name="stepId">The ID of the wizard step to create</param>
        /// <returns>The created wizard step</returns>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            // Step ids come from StepId; an id not listed there yields null.
            switch (stepId)
            {
                case (int)WizardContextEngineType.StepId.EntityList:
                    return new WizardStepEngineTypeList(this.CurrentUserContext, this);
                case (int)WizardContextEngineType.StepId.EntityEdit:
                    return new WizardStepEngineTypeEdit(this.CurrentUserContext, this);
                default:
                    return null;
            }
        }
        #endregion

		#region Public/protected properties

        /// <summary>
        /// The wizard always opens on the list of engine types.
        /// </summary>
        protected override int FirstStepId
        {
            get
            {
                return (int)WizardContextEngineType.StepId.EntityList;
            }
        }

        #endregion


	}
}
