/*
 * A fixed-size modal dialog that hosts a LookupExternalBasic editing view, with the same title
 * band, shadow lines and Save/Close button band as the other edit dialogs. Save returns
 * DialogResult.OK and Close returns DialogResult.Cancel. The title and the window caption are
 * built by formatting resource strings with EntityTitle. EntityTitle is derived from the
 * Collection of the current data object through WizardContextLookupExternalBasic.GetEntityTitle,
 * so one dialog class serves every collection.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic
{
    /// <summary>
    /// Dialog shared by all lookup-external collections; which collection it shows depends only on
    /// the data object.
    /// </summary>
    public class EditLookupExternalDialog : View.Base.AppFormBase
    #region Windows Code
    {
        private System.ComponentModel.IContainer components = null;

        private View.Base.AppButton btnClose;

        private View.Base.AppButton btnSave;

        /// <summary>
        /// LookupExternalBasic editing view, docked to fill panelClient inside its 10-pixel
        /// padding.
        /// </summary>
        private View.Administration.LookupExternalBasic entityData;

        private System.Windows.Forms.Panel panelBackground;

        private System.Windows.Forms.Panel panelClient;

        private System.Windows.Forms.Label panelClientInnerTopShadow;

        private System.Windows.Forms.Label panelClientInnerBottomShadow;

        private System.Windows.Forms.Panel panelTitle;

        private View.Base.AppLabel lblTitle;

        private System.Windows.Forms.Panel panelButton;

        public EditLookupExternalDialog()
        {
            InitializeComponent();
        }

        public EditLookupExternalDialog(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal)
        {
            // InitializeComponent must run first because it creates lblTitle.
            InitializeComponent();
            InitializeComponentApp();
            lblTitle.Font = GetFontWizardTitle();
            lblTitle.ForeColor = View.Base.AppControlBase.AppForeColorTitle;
            // Overwrites the fixed caption set in InitializeComponent with a formatted string that
            // includes the collection title.
            lblTitle.Caption = string.Format(Resources.GlobalResources.VehicleDataElementDefaultProjectValueLanguageStringValue, EntityTitle);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit dispose; the base class is
            // called in both cases.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnSave = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.entityData = new Welvorio.RichClient.MC3Controls.View.Administration.LookupExternalBasic();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelClientInnerBottomShadow = new System.Windows.Forms.Label();
            this.panelClientInnerTopShadow = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.panelBackground.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Caption = Resources.GlobalResources.WizardButtonCloseLanguageStringValue;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(532, 14);
            this.btnClose.Name = "btnCancel";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Caption = Resources.GlobalResources.WizardButtonSaveLanguageStringValue;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(441, 14);
            this.btnSave.Name = "btnOk";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 0;
            // 
            // pnlCPTLookupExternalClient
            // 
            this.entityData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entityData.Location = new System.Drawing.Point(10, 10);
            this.entityData.Name = "pnlCPTLookupExternalClient";
            this.entityData.Size = new System.Drawing.Size(604, 227);
            this.entityData.TabIndex = 0;
            // 
            // panelBackground
            // 
            this.panelBackground.Controls.Add(this.panelClient);
            this.panelBackground.Controls.Add(this.panelClientInnerBottomShadow);
            this.panelBackground.Controls.Add(this.panelClientInnerTopShadow);
            this.panelBackground.Controls.Add(this.panelTitle);
            this.panelBackground.Controls.Add(this.panelButton);
            this.panelBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackground.Location = new System.Drawing.Point(0, 0);
            this.panelBackground.Name = "panelBackground";
            this.panelBackground.Size = new System.Drawing.Size(624, 361);
            this.panelBackground.TabIndex = 4;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.entityData);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.Location = new System.Drawing.Point(0, 62);
            this.panelClient.Name = "panelClient";
            this.panelClient.Padding = new System.Windows.Forms.Padding(10);
            this.panelClient.Size = new System.Drawing.Size(624, 247);
            this.panelClient.TabIndex = 0;
            // 
            // panelClientInnerBottomShadow
            // 
            this.panelClientInnerBottomShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelClientInnerBottomShadow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientInnerBottomShadow.Location = new System.Drawing.Point(0, 309);
            this.panelClientInnerBottomShadow.Name = "panelClientInnerBottomShadow";
            this.panelClientInnerBottomShadow.Size = new System.Drawing.Size(624, 2);
            this.panelClientInnerBottomShadow.TabIndex = 2;
            // 
            // panelClientInnerTopShadow
            // 
            this.panelClientInnerTopShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelClientInnerTopShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelClientInnerTopShadow.Location = new System.Drawing.Point(0, 60);
            this.panelClientInnerTopShadow.Name = "panelClientInnerTopShadow";
            this.panelClientInnerTopShadow.Size = new System.Drawing.Size(624, 2);
            this.panelClientInnerTopShadow.TabIndex = 5;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTitle.Size = new System.Drawing.Size(624, 60);
            this.panelTitle.TabIndex = 3;
            // 
            // lblTitle
            // 
            this.lblTitle.Caption = Resources.GlobalResources.VehicleEquipmentEntityNameLookupExternalBasicCurrentAZLanguageStringValue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Location = new System.Drawing.Point(20, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(584, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TabStop = false;
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButton.Controls.Add(this.btnSave);
            this.panelButton.Controls.Add(this.btnClose);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 311);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(624, 50);
            this.panelButton.TabIndex = 2;
            // 
            // CPTLookupExternalDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelBackground);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = Resources.GlobalResources.VehicleDataElementLookupExternalCISCOICDLanguageStringValue;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelBackground.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public string EntityTitle
        {
            get
            {
                // If the current data object is null or of another type, the pattern match fails
                // and the title is empty.
                if (CurrentDataObject is DOLookupExternal lookupExternalBasic)
                {
                    // Example: an object whose Collection is Cmac gives the Cmac resource title.
                    return WizardContextLookupExternalBasic.GetEntityTitle(lookupExternalBasic.Collection);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// SetFormCaption
        /// </summary>
        /// <param name="dataObject"></param>
        protected override String GetFormCaption(DOBase dataObject)
        {
            // Uses the same format string as the wizard window text, so the dialog and the wizard
            // show matching captions.
            return string.Format(Resources.GlobalResources.VehicleEquipmentEeSoftwareLongLanguageStringValue, EntityTitle);
        }
    }
}
