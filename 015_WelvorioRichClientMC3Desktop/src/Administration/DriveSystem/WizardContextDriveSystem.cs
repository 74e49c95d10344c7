using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.DriveSystem
{
    #region WizardContextDriveSystem Class

    /// <summary>
    /// This Wizard provides manage (add/edit/delete/activate)
    /// capability for Drive Systems. The list step shows a data
    /// grid filled with Drive Systems. Each row can be activated,
    /// deactivated, deleted or edited, and a new entity can be
    /// added. The edit step shows the selected or new entity
    /// for editing and saves it.
    /// </summary>
    public class WizardContextDriveSystem : AppWizardContextBase<DOLookupExternal>
    {

        #region Static Public Properties

        /// <summary>
        /// Operation being performed on the current entity.
        /// </summary>
        public enum OperationId
        {
            /// <summary>
            /// These values are stored in CurrentOperationId as ints, so renumbering changes what
            /// the list step records for add and edit.
            /// </summary>
            Add = 0,
            Edit = 1
        }

        /// <summary>
        /// Steps of the wizard.
        /// </summary>
        public enum StepId
        {
            /// <summary>
            /// Step ids are passed as ints to CreateStep and OnNavigateWizardStep, so each value
            /// must keep a matching case in CreateStep.
            /// </summary>
            EntityList = 0,
            EntityEdit = 1
        }

        #endregion

        #region Class Construction and Destruction

        /// <summary>
        /// Constructor for the WizardContextDriveSystem Class invokes AppWizardContextBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        public WizardContextDriveSystem(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
        {

        }// WizardContextDriveSystem

        #endregion

        #region Wizard Step Handling Methods

        /// <summary>
        /// Creates the wizard step for the given step ID.
        /// </summary>
        /// <param name="stepId">Int.</param>
        /// <returns>AppWizardStepBase.</returns>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {

            // A new step instance is built for each request, so a step holds no state between
            // visits beyond what the context keeps.
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepDriveSystemList(base.CurrentUserContext, this);

                case (int)StepId.EntityEdit:
                    return new WizardStepDriveSystemEdit(base.CurrentUserContext, this);

                default:
                    // An unknown step id yields null instead of throwing; callers must pass only
                    // StepId values.
                    return null;
            }// switch

        }// CreateStep 

        /// <summary>
        /// This returns the Int step ID for the first step that
        /// will be shown when the wiard opens.
        /// </summary>
        protected override int FirstStepId
        {
            // The wizard always opens on the list, so CurrentEntity is chosen there before the
            // edit step runs.
            get { return (int)StepId.EntityList; }
        }

        #endregion

    }// WizardContextDriveSystem

    #endregion

}
