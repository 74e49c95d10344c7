/*
 * Provides the wizard page where a single seat material lookup entry, held in the wizard context
 * as the current entity, is edited and saved. When the page opens, it disables Back, gives Next
 * the caption from GlobalTextsAdmin.Done(), prepares the VehicleSeatMaterial view and binds the
 * current entity to it. When Next is pressed, the view writes its values back into that same
 * entity, which is then saved through the business facade environment. The entity is shared with
 * the list step, which sets it before navigating here.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial
{
    public class WizardStepSeatMaterialEdit : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Hosted editor that shows the fields of the current entity and writes them back into it.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.VehicleSeatMaterial viewSeatMaterial;
        private IContainer components;

        public WizardStepSeatMaterialEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The wizard context passed here is the same one the list step fills, so both steps see
        /// the same current entity.
        /// </summary>
        public WizardStepSeatMaterialEdit(
            ApplicationUserContext userContext, WizardContextSeatMaterial wizContextSeatMaterial)
            : base(userContext, wizContextSeatMaterial)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region "  Component Designer generated code  "
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.viewSeatMaterial = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleSeatMaterial();
            this.SuspendLayout();
            // 
            // viewSeatMaterial
            // 
            this.viewSeatMaterial.Dock = DockStyle.Fill;
            this.viewSeatMaterial.Location = new System.Drawing.Point(0, 0);
            this.viewSeatMaterial.Name = "viewSeatMaterial";
            this.viewSeatMaterial.Size = new System.Drawing.Size(560, 221);
            this.viewSeatMaterial.TabIndex = 0;
            // 
            // WizardStepSeatMaterialEdit
            // 
            this.Controls.Add(this.viewSeatMaterial);
            this.Name = "WizardStepSeatMaterialEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }
        #endregion

        #region " Implementation "

        public override string StepTitle
        {
            get
            {
                return "Seat Material";
            }
        }

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // With Back disabled, the only way on from this page is Next, and Next saves.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, GlobalTextsAdmin.Done());

            // The view is initialized with the user context before the entity is bound to it.
            this.viewSeatMaterial.Initialize(this.CurrentUserContext);
            this.viewSeatMaterial.Bind(this.WizContext.CurrentEntity);
        }

        public override int Next()
        {
            var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
            // This must run before the save, or the edits made in the view would not be in the
            // entity that gets saved.
            this.viewSeatMaterial.Fill(this.WizContext.CurrentEntity);

            bfEnv.SaveLookupExternal(null, this.WizContext.CurrentEntity);

            return 0;
        }

        public override int Close(CancelEventArgs e)
        {
            return 0;
        }

        #endregion
    }
}
