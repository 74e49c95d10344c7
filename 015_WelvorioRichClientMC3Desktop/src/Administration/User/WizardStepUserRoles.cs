/*
 * Fourth page of the user wizard, hosting a UserRoles view that is bound to the shared
 * CurrentEntity when the page opens. Next and Back both copy the view's values into that entity.
 * Next then moves on to the rights page, where the entity is validated and saved; Back returns to
 * the more-details page. Close returns to the list without copying this page's changes.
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
	public class WizardStepUserRoles : AppWizardStepBase<DOContact>
	{
    private MC3Controls.View.Administration.UserRoles viewApp;
    private IContainer components = null;

    public WizardStepUserRoles()
		{
			InitializeComponent();
		}

		public WizardStepUserRoles(ApplicationUserContext userContext, WizardContextUser wizContextUser)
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
			this.viewApp = new MC3Controls.View.Administration.UserRoles();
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
			get { return "Roles"; }
		}

		public override void WizardOpened(MC3Controls.Wizard.AppWizardButton vizWizardButton)
		{
			this.viewApp.Initialize(this.CurrentUserContext);
			this.viewApp.Bind(this.WizContext.CurrentEntity);
		}

		public override int Next()
		{
			// The roles chosen here go into the entity before the rights page validates and saves
			// it.
			this.viewApp.Fill(this.WizContext.CurrentEntity);
			return (int)WizardContextUser.StepId.EntityRights;
		}

		public override int Back()
		{
			// Filling on Back keeps the chosen roles in the entity when the user steps backwards.
			this.viewApp.Fill(this.WizContext.CurrentEntity);
			return (int)WizardContextUser.StepId.EntityMoreDetails;
		}
	
		public override int Close(CancelEventArgs e)
		{
			// Close skips Fill, so role changes made on this page are not copied into the entity.
			return (int)WizardContextUser.StepId.EntityList;
		}
	}
}
