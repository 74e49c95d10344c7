using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.TyreCondition
{
    /// <summary>
    /// Tyre Condition object maintenance wizard context class.
    /// </summary>
    public class WizardContextTyreCondition : AppWizardContextBase<DOLookupExternal>
    {
        /// <summary>
        /// Constructor for the WizardContextTyreCondition class.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="vehicleClass">The selected vehicle class.</param>
        public WizardContextTyreCondition(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// This method returns an instance of a wizard step from a wizard step id.
        /// </summary>
        /// <param name="stepId">Show step id.</param>
        /// <returns>Wizard step.</returns>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            // Both steps share this context, so CurrentEntity and CurrentOperationId set by the
            // list step can be read by the edit step.
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepTyreConditionList(CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepTyreConditionEdit(CurrentUserContext, this);
            }

            // An unknown step id returns null. Any new value added to StepId must also get a case
            // here.
            return null;
        }

        /// <summary>
        /// This method gets the first wizard step id of the wizard.
        /// </summary>
        /// <returns>First wizard step id.</returns>
        protected override int FirstStepId
        {
            // The wizard always starts on the list. The edit step is reached only after the list
            // has set CurrentEntity.
            get { return (int)StepId.EntityList; }
        }

        /// <summary>
        /// Operations available within the wizard context class.
        /// </summary>
        public enum OperationId : int
        {
            /// <summary>
            /// Add operation.
            /// </summary>
            Add = 0,
            /// <summary>
            /// Edit operation.
            /// </summary>
            Edit = 1
        }

        /// <summary>
        /// Steps available within the wizard context class.
        /// </summary>
        public enum StepId : int
        {
          /// <summary>
          /// First step.
          /// </summary>
          EntityList = 0,
          /// <summary>
          /// Second step.
          /// </summary>
          EntityEdit = 1
        }

     }
}
