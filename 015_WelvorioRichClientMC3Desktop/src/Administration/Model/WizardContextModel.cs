/*
 * Sets up a two-step wizard over DOLookupExternal entities for a given vehicle class. Step id 0
 * builds the list step and id 1 the edit step, and both receive the user context and this context.
 * The entity title depends on whether the current entity's collection is vehicle model or vehicle
 * variant.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.Model
{
    using System.Runtime.CompilerServices;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using global::Resources;

    public class WizardContextModel : AppWizardContextBase<DOLookupExternal>
    {
        public WizardContextModel(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, vehicleClass)
        {
        }

        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            switch (stepId)
            {
                case 0:
                    return new WizardStepModelList(base.CurrentUserContext, this);

                case 1:
                    return new WizardStepModelEdit(base.CurrentUserContext, this);
            }
            // Any step id other than 0 or 1 gets no step.
            return null;
        }

        public override string EntityTitle
        {
            get
            {
                // Casting to object compares the reference directly, skipping any overloaded !=
                // operator; a null entity or an unmatched collection gives an empty title.
                if ((object)base.CurrentEntity != null)
                {
                    switch (base.CurrentEntity.Collection)
                    {
                        case LookupExternalCollection.VehicleModel:
                            return StringTable.CachedString1771();

                        case LookupExternalCollection.VehicleVariant:
                            return StringTable.CachedString1772();
                    }
                }
                return string.Empty;
            }
        }

        protected override int FirstStepId =>
            0;

        public enum OperationId
        {
            Add,
            Edit
        }

        /// <summary>
        /// The default numbering makes EntityList 0 and EntityEdit 1, the same ids that CreateStep
        /// switches on.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }
    }
}
