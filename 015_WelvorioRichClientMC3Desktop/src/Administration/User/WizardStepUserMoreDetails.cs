/*
 * Second data page of the user wizard, hosting a UserMoreDetails view. It binds the shared
 * CurrentEntity when the page opens. On both Next and Back it copies the view's values into that
 * entity, then moves to the roles page or back to the edit page. Close goes to the list without
 * copying.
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
	public class WizardStepUserMoreDetails : AppWizardStepBase<DOContact>
	{
    private MC3Controls.View.Administration.UserMoreDetails viewApp;
    private IContainer components = null;

    public WizardStepUserMoreDetails()
		{
			InitializeComponent();
		}

		public WizardStepUserMoreDetails(ApplicationUserContext userContext, WizardContextUser wizContextUser)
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
			this.viewApp = new MC3Controls.View.Administration.UserMoreDetails();
			this.SuspendLayout();
			this.viewApp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewApp.Location = new System.Drawing.Point(0, 0);
			this.viewApp.Name = "viewApp";
			this.viewApp.Size = new System.Drawing.Size(550, 339);
			this.viewApp.TabIndex = 0;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.viewApp);
			this.Name = "WizardStepUserMoreDetails";
			this.Size = new System.Drawing.Size(550, 339);
			this.ResumeLayout(false);

		}

		public override string StepTitle
		{
			get { return "Edit User"; }
		}

		/// <summary>
		/// Unlike the edit page, this page leaves the wizard buttons as they are.
		/// </summary>
		public override void WizardOpened(MC3Controls.Wizard.AppWizardButton vizWizardButton)
		{
			this.viewApp.Initialize(this.CurrentUserContext);
			this.viewApp.Bind(this.WizContext.CurrentEntity);
		}

		public override int Next()
		{
			this.viewApp.Fill(this.WizContext.CurrentEntity);
			return (int)WizardContextUser.StepId.EntityRoles;
		}

		public override int Back()
		{
			// Filling before going back keeps this page's edits in the entity instead of losing
			// them.
			this.viewApp.Fill(this.WizContext.CurrentEntity);
			return (int)WizardContextUser.StepId.EntityEdit;
		}

		public override int Close(CancelEventArgs e)
		{
			// Close skips Fill, so this page's changes are not copied into the entity.
			return (int)WizardContextUser.StepId.EntityList;
		}
	}
}
