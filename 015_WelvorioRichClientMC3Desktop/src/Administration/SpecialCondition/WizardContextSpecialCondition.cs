/*
 * The wizard context for special conditions: it turns an integer step id into a fresh step control
 * and names the list step as the starting point. Steps move the wizard by returning one of the
 * StepId values, which the base then passes to CreateStep. The user context and vehicle class go
 * straight to the base.
 */
#region Using Directives

using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

#endregion

namespace Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition
{
    public class WizardContextSpecialCondition : AppWizardContextBase<DOLookupExternal>
    {
        #region Constatns

        /// <summary>
        /// These integer values are the ones CreateStep switches on and the ones steps return from
        /// Next and Close.
        /// </summary>
        public enum StepId
        {
            EntityList = 0,
            EntityEdit = 1
        }

        public enum OperationId
        {
            Add = 0,
            Edit = 1
        }

        #endregion

        #region Constructors

        public WizardContextSpecialCondition(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
        {
        }

        #endregion
        
        #region Overriden Methods

        /// <summary>
        /// Builds a new step instance on each call and hands it this context, which gives it
        /// WizContext access. Any id other than 0 or 1 returns null.
        /// </summary>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepSpecialConditionList(this.CurrentUserContext, this); ;
                case (int)StepId.EntityEdit:
                    return new WizardStepSpecialConditionEdit(this.CurrentUserContext, this); ;
                default:
                    return null;
            }
        }

        #endregion

        #region Overriden Properties

        /// <summary>
        /// The wizard opens on the list step, id 0.
        /// </summary>
        protected override int FirstStepId
        {
            get
            {
                return (int)StepId.EntityList;
            }
        }

        #endregion
    }
}
