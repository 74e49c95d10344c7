/*
 * First data page of the user wizard, hosting a User view that fills the page. On open it disables
 * the Back button and binds the view to the wizard's shared CurrentEntity. Next and Back copy the
 * view's values back into that entity, then return the id of the more-details page or the list.
 * Close returns to the list without copying anything.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Cryptography;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Extensions;

namespace Welvorio.RichClient.MC3Desktop.Administration.User
{
  public class WizardStepUserEdit : AppWizardStepBase<DOContact>
  {
    private MC3Controls.View.Administration.User viewApp;
    private IContainer components = null;

    public WizardStepUserEdit()
    {
      InitializeComponent();
    }

    public WizardStepUserEdit(ApplicationUserContext userContext, WizardContextUser wizContextUser)
      : base(userContext, wizContextUser)
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.viewApp = new MC3Controls.View.Administration.User();
      this.SuspendLayout();
      this.viewApp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.viewApp.Location = new System.Drawing.Point(0, 0);
      this.viewApp.Name = "viewApp";
      this.viewApp.Size = new System.Drawing.Size(550, 339);
      this.viewApp.TabIndex = 0;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.viewApp);
      this.Name = "WizardStepUserEdit";
      this.Size = new System.Drawing.Size(550, 339);
      this.ResumeLayout(false);
    }

    public override string StepText
    {
      get
      {
        // The text follows the wizard's current operation, Add or Edit; any other operation id
        // gives null.
        switch (base.WizContext.CurrentOperationId)
        {
          case (int)WizardContextUser.OperationId.Add:
            return "Enter information about the new user";
          case (int)WizardContextUser.OperationId.Edit:
            return "Edit information about the user";
        }
        return null;
      }
    }

    public override string StepTitle
    {
      get { return "Edit User"; }
    }

    public override void WizardOpened(MC3Controls.Wizard.AppWizardButton vizWizardButton)
    {
      base.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
      this.viewApp.Initialize(this.CurrentUserContext);
      this.viewApp.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      // Fill writes the view's edits into the shared entity, which the later pages bind to and the
      // rights page finally validates and saves.
      this.viewApp.Fill(this.WizContext.CurrentEntity);
      return (int)WizardContextUser.StepId.EntityMoreDetails;
    }

    public override int Back()
    {
      // Going back still copies the edits, so they are kept in the entity.
      this.viewApp.Fill(this.WizContext.CurrentEntity);
      return (int)WizardContextUser.StepId.EntityList;
    }

    public override int Close(CancelEventArgs e)
    {
      // There is no Fill here, so changes made on this page are not copied into the entity.
      return (int)WizardContextUser.StepId.EntityList;
    }
  }
}
