/*
 * Defines the vehicle template wizard's step and operation ids and builds the step object for each
 * id. Steps return or navigate to a StepId cast to int, and CreateStep casts that back to choose
 * the step. The wizard starts at the list step.
 */
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate
{
    public class WizardContextVehicleTemplate : AppWizardContextBase<DOVehicleTemplate>
    {
        #region Enumerations (2) 

        /// <summary>
        /// Stored as int in CurrentOperationId by the list step when it starts an add or an edit.
        /// </summary>
        public enum OperationId
        {
            Add,
            Edit,
        }

        /// <summary>
        /// These values, cast to int, are what steps return from Next and Close and what they pass
        /// to OnNavigateWizardStep.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit,
        }

        #endregion Enumerations 

        #region Constructors (1) 

        /// <summary>
        /// The vehicle class is passed on to the base context as it is.
        /// </summary>
        public WizardContextVehicleTemplate(ApplicationUserContext userContext, VehicleClass vehicleClass)
            :
            base(userContext, vehicleClass)
        {
        }

        #endregion Constructors 

        #region Properties (1) 

        protected override int FirstStepId
        {
            get
            {
                return (int)StepId.EntityList;
            }
        }

        #endregion Properties 

        #region Methods (1) 

        /// <summary>
        /// Each call builds a new step and hands it this context, which is how the steps share the
        /// current and original entity.
        /// </summary>
        protected override AppWizardStepBase<DOVehicleTemplate> CreateStep(int stepId)
        {
            switch ((StepId)stepId)
            {
                case StepId.EntityList:
                    return new WizardStepVehicleTemplateList(CurrentUserContext, this);
                case StepId.EntityEdit:
                    return new WizardStepVehicleTemplateEdit(CurrentUserContext, this);
                // An id outside StepId gives null.
                default:
                    return null;
            }
        }

        #endregion Methods 
    }
}
