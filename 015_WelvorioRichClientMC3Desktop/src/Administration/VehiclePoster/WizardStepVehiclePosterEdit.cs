/*
 * Edits one poster record and saves it. Before navigating here, the list step sets the context's
 * CurrentEntity. WizardOpened binds that entity into the details control, and Next copies the
 * control's values back into the same entity, saves it through the environment facade and returns
 * to the list. Close returns to the list without saving.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehiclePoster
{
	/// <summary>
	/// Summary description for WizardStepVehiclePosterEdit.
	/// </summary>
	public class WizardStepVehiclePosterEdit : AppWizardStepBase<DOLookupExternal>
	{
        /// <summary>
        /// Details control that shows and collects the poster fields; it fills the whole step.
        /// </summary>
        private VehiclePosterDetails _dtlsAction;
        private System.ComponentModel.IContainer components;

        #region Constructors/Destructors

        public WizardStepVehiclePosterEdit()
            : base()
		{
			this.InitializeComponent();
		}

        public WizardStepVehiclePosterEdit(ApplicationUserContext userContext, WizardContextVehiclePoster wizContextVehiclePoster)
            : base(userContext, wizContextVehiclePoster)
		{
			this.InitializeComponent();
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

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._dtlsAction = new global::Welvorio.RichClient.MC3Controls.View.Administration.VehiclePosterDetails();
            this.SuspendLayout();
            // 
            // _dtlsAction
            // 
            this._dtlsAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dtlsAction.Location = new System.Drawing.Point(0, 0);
            this._dtlsAction.Name = "_dtlsAction";
            this._dtlsAction.Size = new System.Drawing.Size(560, 221);
            this._dtlsAction.TabIndex = 0;
            // 
            // WizardStepVehiclePosterEdit
            // 
            this.Controls.Add(this._dtlsAction);
            this.Name = "WizardStepVehiclePosterEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }

        #endregion

        public override string StepTitle
        {
            get { return "Vehicle Poster Image"; }
        }

        #region Public Methods

        /// <summary>
        /// Next is captioned Save here and saves; the details control must be
        /// initialised with the user context before the current entity is bound to it.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");

            this._dtlsAction.Initialize(this.CurrentUserContext);
            this._dtlsAction.Bind(this.WizContext.CurrentEntity);
        }

		public override int Next()
		{
            BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

            // Copies the edited values into the entity first; without this step the save would
            // store the entity exactly as it was bound.
            this._dtlsAction.Fill(this.WizContext.CurrentEntity);

            // One save call serves both Add and Edit, because the entity comes either from
            // CreateLookupExternal or from the list.
            bfEnvironment.SaveLookupExternal(null, this.WizContext.CurrentEntity);

			// Returning the list id sends the wizard back to the list, whose WizardOpening reloads
			// the view and reselects the current entity.
			return (int)WizardContextVehiclePoster.StepId.EntityList;
		}

        public override int Close(System.ComponentModel.CancelEventArgs e)
        {
            // Closing skips Fill, so values typed into the control never reach the entity or the
            // store.
            return (int)WizardContextVehiclePoster.StepId.EntityList;
        }

        #endregion
    }
}
