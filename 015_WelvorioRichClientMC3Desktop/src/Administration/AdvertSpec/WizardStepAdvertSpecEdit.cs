using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.AdvertSpec
{
	/// <summary>
	/// Final step of the advert spec wizard, shared by add and edit: it binds whichever entity the
	/// list step placed in the context.
	/// </summary>
	public class WizardStepAdvertSpecEdit : AppWizardStepBase<DOAdvertSpec>
	{
		#region Members

		/// <summary>
		/// The advert spec detail view
		/// </summary>
		AdvertSpecDetails _ViewAdvertSpecDetails = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardStepAdvertSpecEdit class.
		/// </summary>
		public WizardStepAdvertSpecEdit() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Instantiate a new instance of the <see cref="WizardStepAdvertSpecEdit"/> class.
		/// </summary>
		/// <param name="userContext">The user context.</param>
		/// <param name="wizContextAdvertSpec">The <see cref="WizardContextAdvertSpec"/>.</param>
		public WizardStepAdvertSpecEdit(ApplicationUserContext userContext, WizardContextAdvertSpec wizContextAdvertSpec)
			: base(userContext, wizContextAdvertSpec)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Constructor(s) / Destructor

		#region Overrideable Method(s)

		public override string StepTitle
		{
			get
			{
				return ResourceDesktop._StepTaskAddEditAdvertSpec;
			}
		}

		/// <summary>
		/// Back is disabled and Next is captioned Finish, because this is the last step and Next is
		/// where the save happens. Initialize must run before Bind so the view has its user
		/// context.
		/// </summary>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, ResourceBF._CommandFinish);

			this._ViewAdvertSpecDetails.Initialize(this.CurrentUserContext);
			this._ViewAdvertSpecDetails.Bind(WizContext.CurrentEntity);
		}

		/// <summary>
		/// Persists the entity.
		/// </summary>
		/// <returns></returns>
		public override int Next()
		{
			// Fill the modified attributes into the advert spec entity.
			this._ViewAdvertSpecDetails.Fill(WizContext.CurrentEntity);

			// Fill must run before the save, or the entity is persisted without the user's edits.
			// The first argument is passed as null, with only the current entity supplied.
			BFInterface bfInterface = base.GetBFInterface(this.CurrentUserContext);
			bfInterface.SaveAdvertSpec(null, WizContext.CurrentEntity);

			// Returns 0 after saving; any exception from Fill or the save propagates to the
			// wizard.
			return 0;
		}

		/// <summary>
		/// Close is not cancelled and nothing is saved here; edits already filled into the entity
		/// stay in memory.
		/// </summary>
		public override int Close(System.ComponentModel.CancelEventArgs e)
		{
			return 0;
		}

		#endregion Overrideable Method(s)

		#region Non-Public Method(s)

		private void InitializeComponent()
		{
			this._ViewAdvertSpecDetails = new AdvertSpecDetails();
			this.SuspendLayout();
			// 
			// _viewAdvertSpecDetails
			// 
			this._ViewAdvertSpecDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this._ViewAdvertSpecDetails.Location = new System.Drawing.Point(0, 0);
			this._ViewAdvertSpecDetails.Name = ResourceDesktop._ViewAdvertSpecDetailsName;
			this._ViewAdvertSpecDetails.Size = new System.Drawing.Size(560, 221);
			this._ViewAdvertSpecDetails.TabIndex = 0;
			// 
			// WizardStepAdvertSpecEdit
			// 
			this.Controls.Add(this._ViewAdvertSpecDetails);
			this.Name = ResourceDesktop._WizardStepAdvertSpecEditName;
			this.Size = new System.Drawing.Size(560, 221);
			this.ResumeLayout(false);

		}

		#endregion Non-Public Method(s)
	}
}
