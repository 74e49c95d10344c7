using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleBodyStyle = Welvorio.RichClient.MC3Controls.View.Administration.VehicleBodyStyle;

namespace Welvorio.RichClient.MC3Desktop.Administration.BodyStyle
{
	/// <summary>
	/// Final step of the body style wizard, used for both add and edit of a DOLookupExternal.
	/// </summary>
	public class WizardStepBodyStyleEdit : AppWizardStepBase<DOLookupExternal>
	{
		#region Members

		/// <summary>
		/// The body style detail view
		/// </summary>
		VehicleBodyStyle _VehicleBodyStyle = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor(s) / Destructor

		/// <summary>
		/// Instantiate a new instance of the WizardStepBodyStyleEdit class.
		/// </summary>
		public WizardStepBodyStyleEdit() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Instantiate a new instance of the WizardStepBodyStyleEdit class.
		/// </summary>
		/// <param name="userContext">The user context.</param>
		/// <param name="wizContextBodyStyle">The body style wizard container.</param>
		public WizardStepBodyStyleEdit(ApplicationUserContext userContext, WizardContextBodyStyle wizContextBodyStyle)
			: base(userContext, wizContextBodyStyle)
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
				return ResourceAdmin._TitleOptionBodyStyle;
			}
		}

		/// <summary>
		/// Back is disabled and Next acts as Finish. Initialize precedes Bind so the view has its
		/// user context before it shows the entity.
		/// </summary>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, ResourceBF._CommandFinish);

			this._VehicleBodyStyle.Initialize(this.CurrentUserContext);
			this._VehicleBodyStyle.Bind(WizContext.CurrentEntity);
		}

		/// <summary>
		/// Persists the body style entity.
		/// </summary>
		/// <returns></returns>
		public override int Next()
		{
			// Body styles are saved through the environment facade, as external lookups, and not
			// through the interface facade used for advert specs.
			BFEnvironment bfe = base.GetBFEnvironment(this.CurrentUserContext);

			// Fill the modified attributes into the body style entity.
			this._VehicleBodyStyle.Fill(WizContext.CurrentEntity);

			// Fill has already copied the view's values into the entity, so this persists the
			// edited state; null is passed as the first argument.
			bfe.SaveLookupExternal(null, WizContext.CurrentEntity);

			return 0;
		}

		/// <summary>
		/// Closing is never cancelled and does not save.
		/// </summary>
		public override int Close(System.ComponentModel.CancelEventArgs e)
		{
			return 0;
		}

		#endregion Overrideable Method(s)

		#region Non-Public Method(s)

		private void InitializeComponent()
		{
			this._VehicleBodyStyle = new VehicleBodyStyle();
			this.SuspendLayout();
			// 
			// _vehicleBodyStyle
			// 
			this._VehicleBodyStyle.Dock = System.Windows.Forms.DockStyle.Fill;
			this._VehicleBodyStyle.Location = new System.Drawing.Point(0, 0);
			this._VehicleBodyStyle.Name = ResourceAdmin._VehicleDetailsName;
			this._VehicleBodyStyle.Size = new System.Drawing.Size(560, 221);
			this._VehicleBodyStyle.TabIndex = 0;
			// 
			// WizardStepBodyStyleEdit
			// 
			this.Controls.Add(this._VehicleBodyStyle);
			this.Name = ResourceAdmin._WizardStepBodyStyleEditName;
			this.Size = new System.Drawing.Size(560, 221);
			this.ResumeLayout(false);

		}

		#endregion Non-Public Method(s)
	}
}
