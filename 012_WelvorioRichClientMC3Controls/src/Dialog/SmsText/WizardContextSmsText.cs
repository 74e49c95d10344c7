/*
 * Wizard context for SMS texts stored as DOLookupExternal records. It maps step ids to the list
 * and edit step controls and names the list as the first step. Both steps receive this context and
 * share through it the current entity, the operation id and the vehicle class.
 */
#region Using Directives

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Session;
#endregion

namespace Welvorio.RichClient.MC3Controls.Dialog.SmsText
{
  public class WizardContextSmsText : Welvorio.RichClient.MC3Controls.Wizard.AppWizardContextBase<Package.Core.DataObjects.DOLookupExternal>
  {
    public enum StepId
    {
      EntityList,
      EntityEdit
    }

    public enum OperationId
    {
      Add,
      Edit
    }

    public WizardContextSmsText(ApplicationUserContext userContext, Package.Core.DataObjects.VehicleClass vehicleClass) : base(userContext, vehicleClass)
    {
    }

    /// <summary>
    /// Any id other than EntityList (0) or EntityEdit (1) yields null.
    /// </summary>
    protected override Wizard.AppWizardStepBase<Package.Core.DataObjects.DOLookupExternal> CreateStep(int stepId)
    {
      switch (stepId)
      {
        case (int)WizardContextSmsText.StepId.EntityList:
          return new WizardStepSmsTextList(this.CurrentUserContext, this);
          
        case (int)WizardContextSmsText.StepId.EntityEdit:
          return new WizardStepSmsTextEdit(this.CurrentUserContext, this);
      }

      return null;
    }

    protected override int FirstStepId
    {
      get { return (int)StepId.EntityList; }
    }
  }
}
