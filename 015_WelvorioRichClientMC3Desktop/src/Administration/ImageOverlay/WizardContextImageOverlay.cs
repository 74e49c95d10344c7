/*
 * Supplies the image overlay wizard with its steps. CreateStep builds a fresh list or edit step
 * for a step id and passes this context to it, so both steps share CurrentEntity and
 * CurrentOperationId. FirstStepId makes the wizard open on the list.
 */
using System;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.ImageOverlay
{
  [Serializable]
  public class WizardContextImageOverlay : AppWizardContextBase<DOLookupExtImage>
  {
    public WizardContextImageOverlay( ApplicationUserContext userContext, VehicleClass vehicleClass ) : base( userContext, vehicleClass )
    {}

    protected override AppWizardStepBase<DOLookupExtImage> CreateStep( int stepId )
    {
      switch (stepId)
      {
        case (int)StepId.EntityList:
          return new WizardStepImageOverlayList(base.CurrentUserContext,  this);
        case (int)StepId.EntityEdit:
          return new WizardStepImageOverlayEdit(base.CurrentUserContext, this);
        // Any id outside StepId yields null.
        default:
          return null;
      }
    }

    protected override int FirstStepId
    {
      get { return (int)StepId.EntityList; }
    }

    #region #Enums
    /// <summary>
    /// The list step sets this as CurrentOperationId just before it navigates to the edit step.
    /// </summary>
    public enum OperationId
    {
      Add = 0,
      Edit = 1
    }

    public enum StepId
    {
      EntityList = 0, 
      EntityEdit = 1
    }
    #endregion
  }
}
