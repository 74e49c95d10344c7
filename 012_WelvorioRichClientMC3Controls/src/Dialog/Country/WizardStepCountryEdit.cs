/*
 * Edit step of the country wizard. It hosts a Country view that fills the step and binds the
 * context's current entity into it when the step opens. On Next it copies the view's values back
 * into that entity and saves it. The list step prepares the entity, either a new country or an
 * existing one, so this step does not read the operation id.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Controls.Dialog.Country
{
  public class WizardStepCountryEdit : AppWizardStepBase<Package.Core.DataObjects.DOCountry>
  {
    private Welvorio.RichClient.MC3Controls.View.Administration.Country country;
    private IContainer components = null;

    public WizardStepCountryEdit()
    {
      this.InitializeComponent();
    }

    public WizardStepCountryEdit(ApplicationUserContext userContext, WizardContextCountry wizContextCountry) : base(userContext, wizContextCountry)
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
      this.country = new Welvorio.RichClient.MC3Controls.View.Administration.Country();
      this.SuspendLayout();
      //
      // country
      //
      this.country.Dock = DockStyle.Fill;
      this.country.Location = new Point(0, 0);
      this.country.Name = "country";
      this.country.Size = new Size(560, 221);
      this.country.TabIndex = 0;


      //
      // WizardStepCountryEdit
      //
      this.Controls.Add(this.country);
      this.Name = "WizardStepCountryEdit";
      this.Size = new System.Drawing.Size(560, 221);
      this.ResumeLayout(false);

    }

    public override string StepTitle
    {
      get { return "Countries"; }
    }

    /// <summary>
    /// Back is disabled and Next is relabelled Save, so from here the user saves instead of
    /// returning to the list with Back.
    /// </summary>
    public override void WizardOpened(AppWizardButton vizWizardButton)
    {
      this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");

      this.country.Initialize(this.CurrentUserContext);
      this.country.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      // Fill must run before SaveCountry, or the values typed into the view would not reach the
      // saved entity.
      this.country.Fill(this.WizContext.CurrentEntity);

      bfEnv.SaveCountry(null, this.WizContext.CurrentEntity);

      return 0;
    }

    public override int Close(CancelEventArgs e)
    {
      return 0;
    }
  }
}
