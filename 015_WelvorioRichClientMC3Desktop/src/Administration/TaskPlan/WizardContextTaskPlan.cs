/*
 * Maps integer step ids to the wizard step controls for editing task plans, and makes step 0 the
 * entry point. The base class asks CreateStep for a step when navigation lands on an id. The steps
 * return ids cast from StepId or written as raw numbers, so the enum order must match the switch
 * cases one for one. This same context instance is passed into every step, which is how the steps
 * share the current and original task plan while the wizard runs.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class WizardContextTaskPlan : AppWizardContextBase<DOTaskPlan>
    {
        public WizardContextTaskPlan(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// Each call builds a new step from the current user context and this context. An id
        /// outside 0 to 8 gets null.
        /// </summary>
        protected override AppWizardStepBase<DOTaskPlan> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case 0:
                    return new WizardStepTaskPlanList(base.CurrentUserContext, this);

                case 1:
                    return new WizardStepTaskPlanEdit(base.CurrentUserContext, this);

                case 2:
                    return new WizardStepTaskPlanTrigger(base.CurrentUserContext, this);

                case 3:
                    return new WizardStepTaskPlanSchedule(base.CurrentUserContext, this);

                case 4:
                    return new WizardStepTaskPlanPrintLetter(base.CurrentUserContext, this);

                case 5:
                    return new WizardStepTaskPlanRunExport(base.CurrentUserContext, this);

                case 6:
                    return new WizardStepTaskPlanSendEmail(base.CurrentUserContext, this);

                case 7:
                    return new WizardStepTaskPlanExecuteScript(base.CurrentUserContext, this);

                case 8:
                    return new WizardStepTaskPlanFinish(base.CurrentUserContext, this);
            }
            return null;
        }

        /// <summary>
        /// Zero is StepId.EntityList, so the wizard opens on the task plan list.
        /// </summary>
        protected override int FirstStepId
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Add is 0 and Edit is 1. The list step writes these as raw numbers into
        /// CurrentOperationId.
        /// </summary>
        public enum OperationId
        {
            Add,
            Edit
        }

        /// <summary>
        /// Values 0 to 8 line up with the cases in CreateStep. Reordering or inserting a member
        /// shifts every step id the steps return.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit,
            TaskPlanTrigger,
            TaskPlanSchedule,
            TaskPlanPrintLetter,
            TaskPlanRunExport,
            TaskPlanSendEmail,
            TaskPlanExecuteScript,
            TaskPlanFinish
        }
    }
}
