using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Manufacturer
{
    /// <summary>
    /// Contains the logic to define the steps and buttons for the manufacturer wizard.
    /// </summary>
    public class WizardContextManufacturer : AppWizardContextBase<DOLookupExternal>
    {
        /// <summary>
        /// Defines which steps to use.
        /// </summary>
        public enum StepId
        {           
            /// <summary>
            /// These values must match the step ids returned by the steps' Next and Close methods
            /// and those passed to OnNavigateWizardStep.
            /// </summary>
            EntityList = 0,
            EntityEdit = 1  
        }

        /// <summary>
        /// Defines which operation mode is being used on the current entity.
        /// </summary>
        public enum OperationId
        {
           /// <summary>
           /// This is stored as CurrentOperationId by the list step. The edit step saves the same
           /// way in both modes.
           /// </summary>
           Add = 0,
           Edit = 1
        }

        public WizardContextManufacturer(ApplicationUserContext userContext, VehicleClass vehicleClass)
            :base(userContext, vehicleClass)
        {
        }

        /// <summary>
        /// An unknown step id returns null, so every StepId value needs its own case here.
        /// </summary>
        protected override AppWizardStepBase<DOLookupExternal> CreateStep(int stepId)
        {
            AppWizardStepBase<DOLookupExternal> retVal = null;

            switch (stepId)
            {
                case (int)StepId.EntityList:
                    {
                        retVal = new WizardStepManufacturerList(this.CurrentUserContext,this);
                        break;
                    }
                case (int)StepId.EntityEdit:
                    {
                        retVal = new WizardStepManufacturerEdit(this.CurrentUserContext,this);
                        break;
                    }
            }

            return retVal;
        }
        /// <summary>
        /// Defines the first step within the manufacturer wizard. 
        /// </summary>
        protected override int FirstStepId
        {
            get { return (int)StepId.EntityList; }
        }
    }

}
