/*
 * Tells the wheel composition wizard which step objects exist and where it starts. CreateStep
 * turns a StepId value into a new step. Each step is built with the current user context and with
 * this context, so the list step and the edit step both read and write it. FirstStepId makes the
 * list step the first one shown.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.WheelComposition
{
    /// <summary>
    /// Wheel composition lookup wizard context: a list step and an edit step that share
    /// CurrentEntity and CurrentOperationId.
    /// </summary>
    public class WizardContextWheelComposition : AppWizardContextBase<DOLookupExternal>
    {
        public enum OperationId : int
        {
            Add = 0,
            Edit = 1
        }

        public enum StepId : int
        {
            EntityList = 0,
            EntityEdit = 1
        }

        public WizardContextWheelComposition(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
        {
        }

        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepWheelCompositionList(CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepWheelCompositionEdit(CurrentUserContext, this);
            }
            // Any other id yields null, so each new StepId member needs its own case above.
            return null;
        }

        protected override int FirstStepId
        {
            get { return (int)StepId.EntityList; }
        }
    }
}
