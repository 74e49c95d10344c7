/*
 * Holds the edit step of the advert text wizard. When shown, it loads the context's CurrentEntity
 * into a VehicleAdvertText control. On Next, it copies the edits back into that entity, saves it
 * through BFEnvironment and returns the list step id. Close also returns to the list, but without
 * saving. The list step chooses or creates the entity before navigating here, so CurrentEntity is
 * set before WizardOpened runs.
 */
using System.ComponentModel;
using Framework = GarveRo.Core.DataObjects;
using CoreBusinessUtil = Welvorio.Utilities.BusinessUtilities;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using PackageFacade = Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    using Package = Welvorio.Package.Core.DataObjects;
    public class WizardStepAdvertTextEdit 
        : AppWizardStepBase<Package.DOLookupExternal>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Editor control that both displays the current entity's advert text fields and collects
        /// the user's changes to them.
        /// </summary>
        private VehicleAdvertText advertText;

        #region Class Constructor

        #region public WizardStepAdvertTextEdit()

        /// <summary>
        /// Constructor used solely by the VS designer, not for run-time use.
        /// </summary>
        public WizardStepAdvertTextEdit()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();
        }

        #endregion

        #region public WizardStepAdvertTextEdit(

        /// <summary>
        /// The context passed in supplies CurrentEntity and the navigation calls; the list step
        /// sets that entity before moving here.
        /// </summary>
        public WizardStepAdvertTextEdit(
            CoreBusinessUtil.Session.ApplicationUserContext userContext,
            WizardContextAdvertText wizContextAdvertText)
                : base(userContext, wizContextAdvertText)
        {
            InitializeComponent();
        }

        #endregion

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing)
            {
                if(this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.advertText = new VehicleAdvertText();
            this.SuspendLayout();
            //
            // advertText
            //
            this.advertText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advertText.Location = new System.Drawing.Point(0, 0);
            this.advertText.Name = AdvertTextNames.advertText;
            this.advertText.Size = new System.Drawing.Size(560, 221);
            this.advertText.TabIndex = 0;
            // 
            // WizardStepAdvertTextEdit
            // 
            this.Controls.Add(this.advertText);
            this.Name = "WizardStepAdvertTextEdit";
            this.Size = new System.Drawing.Size(560, 221);
            this.ResumeLayout(false);
        }
        #endregion

        #region Public Properties

        #region public string StepTitle

        public override string StepTitle
        {
            get
            {
                return AdvertTextStrings.DefineAdvertText;
            }
        }


        #endregion

        #endregion

        #region Public Methods

        #region public void WizardOpened(AppWizardButton vizWizardButton)

        public override void WizardOpened(AppWizardButton vizWizardButton)
        {
            // Back is disabled and Next is relabelled as the confirm button, so this step is left
            // through Next, which saves, or through Close, which does not.
            this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, AdvertTextStrings.Ok);

            // The control gets the user context before Bind loads the entity's values into it.
            this.advertText.Initialize(this.CurrentUserContext);
            this.advertText.Bind(this.WizContext.CurrentEntity);
        }

        #endregion

        #region public override int Next()

        public override int Next()
        {
            PackageFacade.BFEnvironment bizFacade = this.GetBFEnvironment(this.CurrentUserContext);

            // Fill has to run before the save so that the stored entity carries the user's edits;
            // Add and Edit both go through this same save call.
            this.advertText.Fill(this.WizContext.CurrentEntity);
            bizFacade.SaveLookupExternal(
                null,
                this.WizContext.CurrentEntity);

            // Returns the list step id; when that step opens, its WizardOpening reloads the
            // collection and selects CurrentEntity.
            return (int)WizardContextAdvertText.StepId.EntityList;
        }

        #endregion

        #region public override int Close(CancelEventArgs e)

        /// <summary>
        /// Returns to the list without calling Fill or saving.
        /// </summary>
        public override int Close(CancelEventArgs e)
        {
            return (int)WizardContextAdvertText.StepId.EntityList;
        }

        #endregion

        #endregion
    } //WizardStepAdvertTextEdit class
}
