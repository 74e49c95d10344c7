/*
 * Wizard context for fuel saver texts. It maps integer step ids to list and edit step controls and
 * opens on the list step. CreateStep passes this context to every step it builds, so both steps
 * share the current entity and operation id stored here.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
    public class WizardContextFuelSaverText : AppWizardContextBase<DOLookupExternal>
    {
        #region StepIds

        /// <summary>
        /// Values are cast to int as step ids: EntityList is 0 and EntityEdit is 1.
        /// </summary>
        public enum StepId
        {
            EntityList,
            EntityEdit
        }

        #endregion

        #region OperationIds

        /// <summary>
        /// The list step sets Add (0) or Edit (1) before navigating to the edit step.
        /// </summary>
        public enum OperationId
        {
            Add, Edit
        }

        #endregion

        #region AppWizardContext Members

        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
			switch (stepId)
			{
				case (int)StepId.EntityList:
					return new WizardStepFuelSaverTextList(CurrentUserContext, this);
				case (int)StepId.EntityEdit:
					return new WizardStepFuelSaverTextEdit(CurrentUserContext, this);
				// An unknown id yields no step.
				default:
					return null;
			}
        }
        #endregion

        #region Constructor(s)

        public WizardContextFuelSaverText(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass)
        {
            // Do nothing

        }
        #endregion

        #region Protected Properties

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
