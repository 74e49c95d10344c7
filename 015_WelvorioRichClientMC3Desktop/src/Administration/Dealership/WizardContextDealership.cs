/*
 * Maps the step numbers of the dealership administration wizard to step controls for a company
 * entity. Steps return or request a StepId value cast to an int. CreateStep builds a new step for
 * that value and passes in the user context and this context, so all steps share the current
 * entity and operation. The wizard starts on the list step. Besides the list and the main edit
 * step, there are steps for physical and postal address, contact details, workshop details, the
 * FinIns details and display, and an extension.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Dealership
{
    public class WizardContextDealership : AppWizardContextBase<DOCompany>
    {
        // ---------------------------------------------------------------------
        public WizardContextDealership(
            ApplicationUserContext userContext,
            VehicleClass vehicleClass
            )
            : base(userContext, vehicleClass)
        {}

        // ---------------------------------------------------------------------
        protected override AppWizardStepBase<DOCompany> CreateStep(
            int stepId
            )
        {
            // A new step control is built for each id requested, and each one shares this context.
            switch (stepId)
            {
                case (int)StepId.EntityList:
                    return new WizardStepDealershipList(
                        CurrentUserContext,
                        this
                        );

                case (int)StepId.EntityEdit:
                    return new WizardStepDealershipEdit(
                        CurrentUserContext,
                        this
                        );

				case (int)StepId.EntityPhysicalAddress:
					return new WizardStepDealershipPhysicalAddress(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityPostalAddress:
					return new WizardStepDealershipPostalAddress(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityContactDetails:
					return new WizardStepDealershipContactDetails(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityWorkshopDetails:
					// The workshop step uses a class without the Dealership prefix but is given
					// the same user context and wizard context.
					return new WizardStepWorkshopContactDetails(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityFinInsDetails:
					return new WizardStepDealershipFinInsDetails(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityFinInsDisplay:
					return new WizardStepDealershipFinInsDisplay(
						CurrentUserContext,
						this
						);

				case (int)StepId.EntityDealershipExtension:
					return new WizardStepDealershipExtension(
						CurrentUserContext,
						this
						);
				// Any id outside StepId builds no step.
				default:
                    return null;
            }
        }

        protected override int FirstStepId
        {
            get
            {
	            // The list comes first, so an entity is chosen or created there before the edit
	            // steps run.
	            return (int) StepId.EntityList;
            }
        }

        // ---------------------------------------------------------------------
        // Step Identifiers
        // ---------------------------------------------------------------------
        public enum StepId
        {
            /// <summary>
            /// With implicit values, EntityList is 0, EntityEdit is 1 and EntityPhysicalAddress is
            /// 2, the value the edit step's Next returns, up to EntityDealershipExtension at 8.
            /// Reordering the members changes where every step navigates.
            /// </summary>
            EntityList,
            EntityEdit,
			EntityPhysicalAddress,
			EntityPostalAddress,
			EntityContactDetails,
			EntityWorkshopDetails,
			EntityFinInsDetails,
			EntityFinInsDisplay,
			EntityDealershipExtension
		}

		public enum OperationId
		{
			/// <summary>
			/// Add is 0 and Edit is 1. The edit step compares CurrentOperationId with these values
			/// to pick its heading text.
			/// </summary>
			Add,
			Edit
		}
	}
}
