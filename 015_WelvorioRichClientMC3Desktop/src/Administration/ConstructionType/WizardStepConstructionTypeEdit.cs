/*
 * A wizard step that edits the single construction-type lookup entry held as the wizard context's
 * current entity. When the step opens, it relabels Next to a save-and-close caption, hands the
 * user context to the embedded construction-type control and binds the control to that entity.
 * Pressing Next copies the control's values back into the same entity and saves it through the
 * environment business facade. The list step's add and edit handlers set the current entity before
 * they navigate here, and this step depends on that order.
 */
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.RichClient.MC3Desktop.Administration.UserRole;

namespace Welvorio.RichClient.MC3Desktop.Administration.ConstructionType
{
	#region Using

	using System.ComponentModel;
	using System.Windows.Forms;

	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.Utilities.Common.Constants;

	#endregion

	/// <summary>
	/// Summary description for WizardStepConstructionTypeEdit.
	/// </summary>
	public class WizardStepConstructionTypeEdit : AppWizardStepBase<DOLookupExternal>
	{
		/// <summary>
		/// Editor control for the current entity; it is bound in WizardOpened and read back in
		/// Next.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Administration.VehicleConstructionType vzcVehicleConstructionType;
		private System.ComponentModel.IContainer components = null;

		#region Constructors, Member Events

		/// <summary>
		/// WizardStepConstructionTypeEdit Constructor
		/// </summary>
		public WizardStepConstructionTypeEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// WizardStepConstructionTypeEdit Constructor
		/// </summary>
		/// <param name="userContext">ApplicationUserContext</param>
		/// <param name="wizContextConstructionType">WizardContextConstructionType</param>
		public WizardStepConstructionTypeEdit(ApplicationUserContext userContext, WizardContextConstructionType wizContextConstructionType)
			: base(userContext, wizContextConstructionType)
		{
			InitializeComponent();
		}

		#endregion

		#region Overridden methods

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

		/// <summary>
		/// InitializeComponent Method
		/// </summary>
		private void InitializeComponent()
		{
			this.vzcVehicleConstructionType = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleConstructionType();
			this.SuspendLayout();
			// 
			// vzcVehicleConstructionType
			// 
			this.vzcVehicleConstructionType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vzcVehicleConstructionType.Location = new System.Drawing.Point(0, 0);
			this.vzcVehicleConstructionType.Name = "vzcVehicleConstructionType";
			this.vzcVehicleConstructionType.Size = new System.Drawing.Size(560, 221);
			this.vzcVehicleConstructionType.TabIndex = 0;
			// 
			// WizardStepConstructionTypeEdit
			// 
			this.Controls.Add(this.vzcVehicleConstructionType);
			this.Name = "WizardStepConstructionTypeEdit";
			this.Size = new System.Drawing.Size(560, 221);
			this.ResumeLayout(false);

		}

		#endregion

		#region Properties

		/// <summary>
		/// StepTitle Property
		/// </summary>
		public override string StepTitle
		{
			get
			{
				return DisplayText.WT_ConstructionTypes_Edit;
			}
		}

		#endregion

		#region Overrides, Methods

		/// <summary>
		/// WizardOpened Method
		/// </summary>
		/// <param name="vizWizardButton">AppWizardButton</param>
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			// Next is relabelled to save and close; saving is done in Next.
			WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, DisplayText.WA_Save + " & " + DisplayText.WA_Close);

			this.vzcVehicleConstructionType.Initialize(CurrentUserContext);
			this.vzcVehicleConstructionType.Bind(WizContext.CurrentEntity);
		}

		/// <summary>
		/// Next Method
		/// </summary>
		/// <returns>0</returns>
		public override int Next()
		{
			// The business facade is fetched on each save, using the step's current user context.
			BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

			// Fill must run before the save; without it the save would store the entity as it was
			// when the step opened.
			this.vzcVehicleConstructionType.Fill(WizContext.CurrentEntity);
			// The save runs for new entities made by the list step's add handler and for existing
			// ones picked for edit, because the operation id is not checked here.
			bfEnvironment.SaveLookupExternal(null, WizContext.CurrentEntity);

			// Next returns 0 in every case; an exception from Fill or the save leaves this method
			// uncaught.
			return 0;
		}

		/// <summary>
		/// Close Method
		/// </summary>
		/// <returns>0</returns>
		public override int Close(CancelEventArgs e)
		{
			// Close returns 0 and leaves e untouched, so nothing is saved on close.
			return 0;
		}

		#endregion
	}
}
