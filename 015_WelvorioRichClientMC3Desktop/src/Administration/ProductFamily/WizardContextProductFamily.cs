/*
 * Sets up the product family wizard on top of the generic wizard base. Step ids are the StepId
 * values cast to int: FirstStepId opens the list step, and CreateStep builds the list or edit step
 * object for an id, handing it the user context and this context. The title shown depends on the
 * current product class.
 */
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.ProductFamily
{
    public class WizardContextProductFamily : AppWizardContextBase<DOProductFamily>
    {
        public WizardContextProductFamily(ApplicationUserContext userContext, VehicleClass vehicleClass, ProductClass productClass)
            : base(userContext, vehicleClass, productClass) { }
        public override string EntityTitle
        {
            get
            {
                // Only the breakdown and payment insurance families have a title; any other product class gets an empty title.
                switch (CurrentProductClass)
                {
                    case ProductClass.BreakdownInsurance:
                        return Global.MCProductFamily;
                    case ProductClass.PaymentInsurance:
                        return Global.MCPreAssembly;
                    default:
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// Maps a numeric step id to a new step object; an id outside StepId, for example 2,
        /// matches no case and yields null.
        /// </summary>
        protected override AppWizardStepBase<DOProductFamily> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)WizardContextProductFamily.StepId.EntityList:
                    return new WizardStepProductFamilyList(CurrentUserContext, this);
                case (int)WizardContextProductFamily.StepId.EntityEdit:
                    return new WizardStepProductFamilyEdit(CurrentUserContext, this);
                default:
                    return null;
            }
        }

        protected override int FirstStepId
        {
            get
            {
                return (int)WizardContextProductFamily.StepId.EntityList;
            }
        }
        /// <summary>
        /// The members are numbered implicitly, EntityList as 0 and EntityEdit as 1, so reordering
        /// them changes the numbers the switch receives.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }
        /// <summary>
        /// Unlike StepId, these numbers are set explicitly, so they stay fixed if the members are
        /// reordered.
        /// </summary>
        public enum OperationId
        {
            Add = 0,
            Edit = 1
        }
    }
}
