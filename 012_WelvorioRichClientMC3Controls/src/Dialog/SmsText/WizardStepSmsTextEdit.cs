/*
 * Edit step of the SMS text wizard. A VehicleSmsText view fills the step and is bound to the
 * context's current DOLookupExternal when the step opens. On Next it writes its values back into
 * that entity, which is then saved through SaveLookupExternal. The list step prepares the entity,
 * either newly created for the current vehicle class or loaded for editing.
 */
#region Using Directives
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.RichClient.MC3Controls.View.Administration;
#endregion

namespace Welvorio.RichClient.MC3Controls.Dialog.SmsText
{
  public class WizardStepSmsTextEdit : AppWizardStepBase<Package.Core.DataObjects.DOLookupExternal>
  {
    private Welvorio.RichClient.MC3Controls.View.Administration.VehicleSmsText vehicleSmsText;
    private IContainer components = null;

    public WizardStepSmsTextEdit()
    {
      this.InitializeComponent();
    }

    public WizardStepSmsTextEdit(ApplicationUserContext userContext, WizardContextSmsText wizContextOfferText) : base(userContext, wizContextOfferText)
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.vehicleSmsText = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleSmsText();
      this.SuspendLayout();
      //
      // vehicleSmsText
      //
      this.vehicleSmsText.Dock = DockStyle.Fill;
      this.vehicleSmsText.Location = new Point(0, 0);
      this.vehicleSmsText.Name = "vehicleSmsText";
      this.vehicleSmsText.Size = new Size(560, 221);
      this.vehicleSmsText.TabIndex = 0;


      //
      // WizardStepSmsTextEdit
      //
      this.Controls.Add(this.vehicleSmsText);
      this.Name = "WizardStepSmsTextEdit";
      this.Size = new System.Drawing.Size(560, 221);
      this.ResumeLayout(false);

    }

    public override string StepTitle
    {
      get { return "Sms Texts"; }
    }

    /// <summary>
    /// Disabling Back and renaming Next to Save makes Next the commit action of this step.
    /// </summary>
    public override void WizardOpened(AppWizardButton vizWizardButton)
    {
      this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");

      this.vehicleSmsText.Initialize(this.CurrentUserContext);
      this.vehicleSmsText.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      // Fill must run before the save, or edits made in the view would be lost.
      this.vehicleSmsText.Fill(this.WizContext.CurrentEntity);

      bfEnv.SaveLookupExternal(null, this.WizContext.CurrentEntity);

      return 0;
    }

    public override int Close(CancelEventArgs e)
    {
      return 0;
    }
  }
}
