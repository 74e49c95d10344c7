/*
 * Supplies the fuel-type wizard's steps from integer IDs, starting at the list step. CreateStep
 * builds a new step on each call and hands it the user context and this context. Through this
 * context the steps share the current entity and request navigation.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Base;
using Newtonsoft.Json;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelType {
    public class WizardContextFuelType : AppWizardContextBase<DOLookupExternal> {
        public enum StepId {
            EntityList = 0,
            EntityEdit = 1
        }

        public enum OperationId {
            Add = 0,
            Edit = 1
        }
        public WizardContextFuelType(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass) {
        }

        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId) {
            // Compares against enum values cast to int, since the base class passes plain
            // integers.
            switch (stepId) {
                case (int)StepId.EntityList: return new WizardStepFuelTypeList(this.CurrentUserContext, this);
                case (int)StepId.EntityEdit: return new WizardStepFuelTypeEdit(this.CurrentUserContext, this);
            }

            // Any ID outside StepId yields no step.
            return null;
        }

        protected override int FirstStepId {
            get { return (int)StepId.EntityList; }
        }
    }
}
