using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Letter
{
    #region WizardContextLetter Class

    /// <summary>
    /// This Wizard provides manage (add/edit/delete/activate)
    /// capability for Letter. The list step shows the list of
    /// Letter that can be updated. The edit step shows the
    /// selected or new entity for editing and saves it.
    /// </summary>
    public class WizardContextLetter : AppWizardContextBase<DOReportSpec>
    {

        #region Static Public Properties

        /// <summary>
        /// Operation being performed on the current entity.
        /// </summary>
        public enum OperationId
        {
            /// <summary>
            /// Stored as ints in CurrentOperationId, so renumbering changes what callers record for
            /// add and edit.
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
            /// These ints are what CreateStep switches on; each value needs a matching case.
            /// </summary>
            EntityList = 0,
            EntityEdit = 1
        }

        #endregion

        #region Class Construction and Destruction

        /// <summary>
        /// Constructor for the WizardContextLetter Class invokes AppWizardContextBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        public WizardContextLetter(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
        {

        }// WizardContextLetter

        #endregion

        #region Wizard Step Handling Methods

        /// <summary>
        /// Creates the wizard step for the given step ID.
        /// </summary>
        /// <param name="stepId">Int.</param>
        /// <returns>AppWizardStepBase.</returns>
        protected override AppWizardStepBase<DOReportSpec> CreateStep(int stepId)
        {

            // A new step is built per request, so any state shared between steps must live in the
            // context.
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    // WizardStepLetterList is the type this context builds for the list step.
                    return new WizardStepLetterList(base.CurrentUserContext, this);

                case (int)StepId.EntityEdit:
                    return new WizardStepLetterEdit(base.CurrentUserContext, this);

                default:
                    // An unknown step id yields null instead of throwing.
                    return null;
            }// switch

        }// CreateStep 

        /// <summary>
        /// This returns the Int step ID for the first step that
        /// will be shown when the wiard opens.
        /// </summary>
        protected override int FirstStepId
        {
            // Opening on the list means CurrentEntity is chosen there before the edit step binds
            // it.
            get { return (int)StepId.EntityList; }
        }

        #endregion

    }// WizardContextLetter

    #endregion

}
