/*
 * Wizard step that edits the one engine-type lookup entry held in the shared wizard context's
 * CurrentEntity. When the step opens, that entity is bound to a VehicleEngineType control. Next
 * copies the control's values back into the entity, saves it through BFEnvironment and returns the
 * list step id, and Close also returns the list step id.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleEngineType = Welvorio.RichClient.MC3Controls.View.Administration.VehicleEngineType;


namespace Welvorio.RichClient.MC3Desktop.Administration.EngineType
{
	public class WizardStepEngineTypeEdit : AppWizardStepBase<DOLookupExternal>
	{
		#region Fields
        private VehicleEngineType vehicleEngineType;
        private IContainer components;
		#endregion

		#region Constructors
        /// This constructor must only by used by the VisualStudio Designer 
		public WizardStepEngineTypeEdit()
		{
			InitializeComponent();
		}

        public WizardStepEngineTypeEdit(
            ApplicationUserContext userContext,
            WizardContextEngineType wizContextEngineType) :
            base(userContext, wizContextEngineType)
		{
			InitializeComponent();
		}
		#endregion

		#region Public/protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Private methods

        private void InitializeComponent()
        {
            this.vehicleEngineType = new VehicleEngineType();
            this.SuspendLayout();
            // 
            // vehicleEngineType
            // 
            this.vehicleEngineType.Dock = DockStyle.Fill;
            this.vehicleEngineType.Location = new Point(0, 0);
            this.vehicleEngineType.Name = base.GetUiText( 1049);
            this.vehicleEngineType.Size = new Size(560, 221);
            this.vehicleEngineType.TabIndex = 0;
            // 
            // WizardStepEngineTypeEdit
            // 
            this.Controls.Add(this.vehicleEngineType);
            this.Name = base.GetUiText( 1050);
            this.Size = new Size(560, 221);
            this.ResumeLayout(false);
        }
		#endregion
		#region Public/protected properties

        /// <summary>
        /// Get the title of this step of the wizard
        /// </summary>
        public override string StepTitle
        {
            get
            {
                return GetCaption(1051);
            }
        }

		#endregion

		#region Wizard methods

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // With Back disabled, the step can be left only through Next, which saves, or through
            // Close; both return the list step id.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, GetCaption(4929));
            // The control is initialized with the user context before Bind gives it the entity
            // that AddOBject or EditObject in the list step stored in the context.
            this.vehicleEngineType.Initialize(this.CurrentUserContext);
            this.vehicleEngineType.Bind(this.WizContext.CurrentEntity);
        
        }

        public override int Next()
        {            
            BFEnvironment bfe = GetBFEnvironment(this.CurrentUserContext);
            // Fill must run before the save, because it writes the user's edits into
            // CurrentEntity; without it the entity would be saved exactly as it was bound.
            this.vehicleEngineType.Fill(this.WizContext.CurrentEntity);
            bfe.SaveLookupExternal(null,this.WizContext.CurrentEntity);
            return (int)WizardContextEngineType.StepId.EntityList;
        }

        public override int Close(System.ComponentModel.CancelEventArgs e)
        {         
            return (int)WizardContextEngineType.StepId.EntityList;
        }
		#endregion
    }
}
