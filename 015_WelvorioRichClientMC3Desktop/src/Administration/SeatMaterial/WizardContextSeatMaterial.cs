/*
 * Supplies the seat material wizard's steps by id. Each request builds a new step that is bound to
 * this context and the current user, so the steps share the context's current entity.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial
{
    /// <summary>
    /// Seat material maintenance wizard context: step 0 is the list, step 1 the edit step that the
    /// list navigates to.
    /// </summary>
    public class WizardContextSeatMaterial : AppWizardContextBase<DOLookupExternal>
    {
        public WizardContextSeatMaterial(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// Ids 0 and 1 give the list and edit steps. Any other id falls through the switch and
        /// returns null.
        /// </summary>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case 0:
                    return new WizardStepSeatMaterialList(CurrentUserContext, this);
                case 1:
                    return new WizardStepSeatMaterialEdit(CurrentUserContext, this);
            }

            return null;
        }

        /// <summary>
        /// The wizard opens on step 0, the list.
        /// </summary>
        protected override int FirstStepId
        {
            get { return 0; }
        }
    }
}
