/*
 * Last page of the user wizard, hosting a UserRights view, and the only page here that saves. On
 * open it renames the Next button to Save and binds the shared CurrentEntity. Next copies the view
 * into the entity and has the company facade validate it. It saves and returns to the list only
 * when validation gives an empty message. Otherwise it throws a ValidationException carrying that
 * message, and nothing is saved.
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
	public class WizardStepUserRights : AppWizardStepBase<DOContact>
	{
    private MC3Controls.View.Administration.UserRights viewApp;
    private IContainer components = null;

    public WizardStepUserRights()
		{
			InitializeComponent();
		}

    public WizardStepUserRights(ApplicationUserContext userContext, WizardContextUser wizContextUser)
			: base(userContext, wizContextUser)
		{
			InitializeComponent();
		}

        #region Destructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
    #endregion

		private void InitializeComponent()
		{
			this.viewApp = new MC3Controls.View.Administration.UserRights();
			this.SuspendLayout();
			this.viewApp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewApp.Location = new System.Drawing.Point(0, 0);
			this.viewApp.Name = "viewApp";
			this.viewApp.Size = new System.Drawing.Size(550, 339);
			this.viewApp.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.viewApp);
			this.Name = "WizardStepUserRoles";
			this.Size = new System.Drawing.Size(607, 350);
			this.ResumeLayout(false);
		}

		public override string StepTitle
		{
			get { return "Administration Rights"; }
		}

		public override void WizardOpened(MC3Controls.Wizard.AppWizardButton vizWizardButton)
		{
      // The caption change shows that Next on this page saves the user rather than moving on.
      base.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
			this.viewApp.Initialize(this.CurrentUserContext);
			this.viewApp.Bind(this.WizContext.CurrentEntity);
		}

		public override int Next()
		{
			BFCompany bfCompany = base.GetBFCompany(this.CurrentUserContext); ;
			// Fill must come before validation, so that both the check and the save include the
			// rights chosen on this page.
			this.viewApp.Fill(this.WizContext.CurrentEntity);

      // A non-empty message means the user failed validation, and nothing is saved.
      string errorMessage = bfCompany.ValidateContact(this.WizContext.CurrentEntity);
      if (errorMessage.Length > 0)
        throw new GarveRo.Core.Common.Exceptions.ValidationException(errorMessage);

      // This is reached only after validation passed; after saving, the wizard returns to the
      // list.
      bfCompany.SaveContact(null, this.WizContext.CurrentEntity);
      return (int)WizardContextUser.StepId.EntityList; 
    }

    public override int Back()
		{
			// Back copies the rights into the entity too, so going back to the roles page keeps
			// them, still unsaved.
			this.viewApp.Fill(this.WizContext.CurrentEntity);
			return (int)WizardContextUser.StepId.EntityRoles;
		}
	
		public override int Close(CancelEventArgs e)
		{
			return (int)WizardContextUser.StepId.EntityList;
		}
	}
}
