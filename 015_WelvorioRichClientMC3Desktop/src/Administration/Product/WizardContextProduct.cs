/*
 * Holds the state of the product wizard for one user, vehicle class and product class. The wizard
 * has two steps, a list step followed by an edit step, and it starts on the list. The entity title
 * shown depends on the current product class.
 */
using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.Wizard;

namespace Welvorio.RichClient.MC3Desktop.Administration.Product
{
    public class WizardContextProduct : AppWizardContextBase<DOProduct>
    {
        public enum OperationId
        {
            Add,
            Edit,
        }

        /// <summary>
        /// These integer values are the ids that CreateStep switches on and that FirstStepId
        /// returns, so any change must stay in line with both.
        /// </summary>
        public enum StepId
        {
            EntityList = 0,
            EntityEdit = 1,
        }

        public WizardContextProduct(ApplicationUserContext userContext, VehicleClass vehicleClass, ProductClass productClass) : base(userContext, vehicleClass, productClass)
        {
        }

        /// <summary>
        /// Each product class outside the four handled here gets an empty title.
        /// </summary>
        public override string EntityTitle
        {
            get
            {
                switch (this.CurrentProductClass)
                {
                    case ProductClass.Part:
                        return Resources.PART;
                    case ProductClass.Equipment:
                        return Resources.EQUIPMENT;
                    case ProductClass.ExtraUnit:
                        return Resources.UNIT_EXTRA;
                    case ProductClass.Service:
                        return Resources.SERVICE;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Each call builds a new step that shares this context. An id with no matching case
        /// returns null.
        /// </summary>
        protected override AppWizardStepBase<DOProduct> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepProductList(this.CurrentUserContext, this);
                case (int)StepId.EntityEdit:
                    return new WizardStepProductEdit(this.CurrentUserContext, this);
            }

            return null;
        }

        protected override int FirstStepId
        {
            get
            {
                return (int)StepId.EntityList;
            }
        }
    }
}
