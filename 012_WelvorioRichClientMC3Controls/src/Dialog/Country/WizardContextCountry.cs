/*
 * Wizard context for country entities. It maps the two StepId values to new step controls and
 * names the list step as the starting step. The user context and vehicle class go straight to the
 * base context. The OperationId values are declared here but not read in this class.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog.Country
{
    /// <summary>
    /// WizardContextCountry
    /// </summary>
    public class WizardContextCountry : AppWizardContextBase<DOCountry>
    {
        /// <summary>
        /// StepId
        /// </summary>
        public enum StepId
        {
            /// <summary>
            /// EntityList
            /// </summary>
            EntityList,

            /// <summary>
            /// EntityEdit
            /// </summary>
            EntityEdit
        }

        /// <summary>
        /// OperationId
        /// </summary>
        public enum OperationId
        {
            /// <summary>
            /// Add
            /// </summary>
            Add,

            /// <summary>
            /// Edit
            /// </summary>
            Edit
        }

        /// <summary>
        /// WizardContextCountry
        /// </summary>
        /// <param name="userContext"></param>
        public WizardContextCountry(ApplicationUserContext userContext, VehicleClass vehicleClass) :
            base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// CreateStep
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        protected override AppWizardStepBase<DOCountry> CreateStep(int stepId)
        {
            // stepId is a plain int compared against the StepId enum casts, so 0 builds the list
            // step and 1 builds the edit step.
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    // A new step is built on each call and receives this context, so both steps
                    // share whatever entity state the context holds.
                    return new WizardStepCountryList(CurrentUserContext, this);

                case (int)StepId.EntityEdit:
                    return new WizardStepCountryEdit(CurrentUserContext, this);
            }

            // Any id other than 0 or 1 gives null.
            return null;
        }

        protected override int FirstStepId
        {
            get
            {
                // The wizard opens on the list step, id 0.
                return (int)WizardContextCountry.StepId.EntityList;
            }
        }
    }
}
