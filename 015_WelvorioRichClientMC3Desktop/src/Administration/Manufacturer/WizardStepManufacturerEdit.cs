using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Wizard;

using Welvorio.Package.Core.BusinessFacade;

using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.Manufacturer
{
	/// <summary>
	/// Summary description for WizardStepManufacturerEdit.
	/// </summary>
	public class WizardStepManufacturerEdit : AppWizardStepBase<DOLookupExternal>
	{
		#region Private Members

        private Welvorio.RichClient.MC3Controls.View.Administration.VehicleManufacturer vVehicleManufacturerView;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Public Methods

        /// <summary>
        /// Create a new step page.
        /// </summary>
        public WizardStepManufacturerEdit()
        {
            this.InitializeComponent();
        }

        public WizardStepManufacturerEdit(ApplicationUserContext userContext, WizardContextManufacturer wizContextManufacturer)
            : base(userContext, wizContextManufacturer)
        {
            this.InitializeComponent();
        }

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vVehicleManufacturerView = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleManufacturer();
            this.SuspendLayout();
            // 
            // VehicleManufacturer
            // 
            this.vVehicleManufacturerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vVehicleManufacturerView.Location = new System.Drawing.Point(0, 0);
            this.vVehicleManufacturerView.Name = abw.ado.Ri();
            this.vVehicleManufacturerView.Size = new System.Drawing.Size(560, 221);
            this.vVehicleManufacturerView.TabIndex = 0;
            // 
            // WizardStepManufacturerEdit
            // 
            this.Controls.Add(this.vVehicleManufacturerView);
            this.Name = abw.ado.RJ();
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

		}
		#endregion

		#region Protected Items

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the step title.
		/// </summary>
		public override string StepTitle
		{
			get
			{
                return abw.ado.Rg();

			}
		}

		#endregion

		#region Wizard Events

		/// <summary>
		/// Called after the page is opened, before it is displayed.
		/// </summary>
		/// <param name="vizWizardButton">Which button was used to Open the page.</param>        
		public override void WizardOpened(AppWizardButton vizWizardButton)
		{
			//control which buttons are visible on the wz for this step: Back is disabled, as on the
			// other edit steps (this step has no Back of its own); Next saves
			this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);

			this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Back, abw.ado.QY());

            // The view must be initialised with the user context before it is bound to the entity.
            this.vVehicleManufacturerView.Initialize(this.CurrentUserContext);

            //Now set the Data source
            this.vVehicleManufacturerView.Bind((DOBase)this.WizContext.CurrentEntity);

		}


        /// <summary>
        /// This copies the view's values into the current entity, saves it and goes back to the
        /// list. That list reloads from the store when it opens, so the saved change shows up
        /// there.
        /// </summary>
        public override int Next()
        {
            BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

            this.vVehicleManufacturerView.Fill((DOBase)this.WizContext.CurrentEntity);

            // The first argument is passed as null, so only the current entity is given to the
            // save call.
            bfEnv.SaveLookupExternal(null, this.WizContext.CurrentEntity);

            return (int)WizardContextManufacturer.StepId.EntityList;  
        }

        /// <summary>
        /// Closing this step throws away the unsaved edits and returns to the list, not out of the
        /// wizard.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return (int)WizardContextManufacturer.StepId.EntityList;
        }

        #endregion
    }
}
