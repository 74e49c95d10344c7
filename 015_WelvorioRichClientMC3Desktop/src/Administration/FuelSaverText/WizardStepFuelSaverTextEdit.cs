/*
 * The edit step of the fuel saver text wizard. On opening it binds the context's current entity to
 * the editor. Next copies the editor's values back into that entity, saves it through the business
 * facade and returns to the list step. Close returns to the list without copying or saving, and
 * adding and editing take the same path here.
 */
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;
using static Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText.FuelSaverTextTexts;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.BusinessFacade;
using System.ComponentModel;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
    public class WizardStepFuelSaverTextEdit : AppWizardStepBase<DOLookupExternal>
    {
        /// <summary>
        /// Editor control created in InitializeComponent and filled through Bind and Fill.
        /// </summary>
        private VehicleFuelSaverText vehicleFuelSaverText;
        #region Constructors

        public WizardStepFuelSaverTextEdit()
            : base()
        {
            InitializeComponent();
        }

        public WizardStepFuelSaverTextEdit(ApplicationUserContext userContext, WizardContextFuelSaverText wizContextFuelSaverText)
            : base(userContext, wizContextFuelSaverText)
        {
            InitializeComponent();

        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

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

        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            vehicleFuelSaverText = new VehicleFuelSaverText();
            this.SuspendLayout();
            // 
            // vehicleFuelSaverText
            // 
            this.vehicleFuelSaverText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleFuelSaverText.Location = new System.Drawing.Point(0, 0);
            this.vehicleFuelSaverText.Name = "vehicleFuelSaverText";
            this.vehicleFuelSaverText.Size = new System.Drawing.Size(560, 221);
            this.vehicleFuelSaverText.TabIndex = 0;
            // 
            // WizardStepFuelSaverTextEdit
            // 
            this.Controls.Add(this.vehicleFuelSaverText);
            this.Name = "WizardFuelSaverTextEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);

        }
        #endregion

        #region Public Methods

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // The left (Back) button is disabled here; the center (Next) button saves.
            WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            // The caption text comes from the statically imported FuelSaverTextTexts.
            WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, CaptionButtonCancel);

            // Initialize runs before Bind so the editor has its user context before it receives
            // the entity.
            this.vehicleFuelSaverText.Initialize(CurrentUserContext);
            this.vehicleFuelSaverText.Bind(WizContext.CurrentEntity);
        }

        /// <summary>
        /// Fill must precede SaveLookupExternal, or the saved entity would lack the user's edits.
        /// The returned EntityList id takes the wizard back to the list, whose opening reloads the
        /// grid and reselects this entity.
        /// </summary>
        public override int Next()
        {
            BFEnvironment env = GetBFEnvironment(CurrentUserContext);

            this.vehicleFuelSaverText.Fill(WizContext.CurrentEntity);

            env.SaveLookupExternal(null, WizContext.CurrentEntity);
            return (int)WizardContextFuelSaverText.StepId.EntityList;
        }

        /// <summary>
        /// Leaves the entity and the store untouched and just names the list step as the next one.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return (int)WizardContextFuelSaverText.StepId.EntityList;
        }


        #endregion

        #region Public Properties

        public override string StepTitle
        {
            get { return "Edit FuelSaver Text"; }
        }
        #endregion
    }
}
