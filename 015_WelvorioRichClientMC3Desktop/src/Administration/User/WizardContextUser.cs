/*
 * Builds the pages of a five-step wizard that adds or edits a user, held as a DOContact. The
 * wizard asks CreateStep for a step id and gets a new page. Each page is constructed with the
 * current user context and this context, and reads the shared CurrentEntity and CurrentOperationId
 * through it. FirstStepId starts the wizard at the list page. Each page's Next, Back and Close
 * return the id of the page to show next.
 */
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;


namespace Welvorio.RichClient.MC3Desktop.Administration.User
{
	public class WizardContextUser : AppWizardContextBase<DOContact>
	{
    /// <summary>
    /// The ids run list, edit, more details, roles, rights. CreateStep switches on these int
    /// values, and the pages return them.
    /// </summary>
    public enum StepId : int
    {
      EntityList = 0,
			EntityEdit = 1,
      EntityMoreDetails = 2,
      EntityRoles = 3,
      EntityRights = 4
    }

    public enum OperationId : int
    {
			Add = 0,
			Edit = 1
    }

    #region Constructors

    public WizardContextUser(ApplicationUserContext userContext, VehicleClass vehicleClass)
      : base(userContext, vehicleClass)
		{
		}

		#endregion

		protected override AppWizardStepBase<DOContact> CreateStep(int stepId)
		{
      AppWizardStepBase<DOContact> newStep = null;

			// An id outside StepId matches no case, so the method returns null.
			switch (stepId)
			{
				case (int)StepId.EntityList:
					newStep = new WizardStepUserList(this.CurrentUserContext, this);
					break;
				
				case (int)StepId.EntityEdit:
					newStep = new WizardStepUserEdit(this.CurrentUserContext, this);
					break;

        case (int)StepId.EntityMoreDetails:
          newStep = new WizardStepUserMoreDetails(this.CurrentUserContext, this);
          break;

        case (int)StepId.EntityRoles:
          newStep = new WizardStepUserRoles(this.CurrentUserContext, this);
          break;

        case (int)StepId.EntityRights:
          newStep = new WizardStepUserRights(this.CurrentUserContext, this);
          break;
      }

      return newStep;
		}

    protected override int FirstStepId
    {
      get { return (int)StepId.EntityList; }
    }
	}
}
