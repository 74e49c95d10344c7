/*
 * A fixed-size modal dialog that hosts a Country editing view between a white title band and a
 * grey button band. Save returns DialogResult.OK and Close returns DialogResult.Cancel, and they
 * are also the Enter and Esc buttons. The parameterless constructor only builds the layout. The
 * other constructor hands the user context and country object to the base form, builds the layout,
 * then applies the application setup and title styling. The window caption is always the country
 * entity name.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog.Country
{
    /// <summary>
    /// EditCountryDialog
    /// </summary>
    public class EditCountryDialog : View.Base.AppFormBase
    #region Windows Code
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private View.Base.AppButton btnClose;

        private View.Base.AppButton btnSave;

        /// <summary>
        /// Country editing view, docked to fill panelClient inside its 10-pixel padding.
        /// </summary>
        private View.Administration.Country entityData;

        private System.Windows.Forms.Panel panelBackground;

        private System.Windows.Forms.Panel panelClient;

        private System.Windows.Forms.Label lblPanelClientInnerTopShadow;

        private System.Windows.Forms.Label lblPanelClientInnerBottomShadow;

        private System.Windows.Forms.Panel panelTitle;

        private View.Base.AppLabel lblTitle;

        private System.Windows.Forms.Panel panelButton;

        /// <summary>
        /// Builds only the layout, without a user context or data object.
        /// </summary>
        public EditCountryDialog()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Order matters here: lblTitle only exists after InitializeComponent, so the font and
        /// colour lines must follow it. InitializeComponentApp runs once the controls are built.
        /// </summary>
        public EditCountryDialog(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, DOCountry country)
            : base(userContext, country)
        {
            InitializeComponent();
            InitializeComponentApp();
            // Replaces the font and colour set by the designer layout with the shared wizard title
            // style.
            lblTitle.Font = GetFontWizardTitle();
            lblTitle.ForeColor = AppControlBase.AppForeColorTitle;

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
            this.entityData = new Welvorio.RichClient.MC3Controls.View.Administration.Country();
            this.panelBackground = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.lblPanelClientInnerBottomShadow = new System.Windows.Forms.Label();
            this.lblPanelClientInnerTopShadow = new System.Windows.Forms.Label();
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
            // entityData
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
            this.panelBackground.Controls.Add(this.lblPanelClientInnerBottomShadow);
            this.panelBackground.Controls.Add(this.lblPanelClientInnerTopShadow);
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
            // lblPanelClientInnerBottomShadow
            // 
            this.lblPanelClientInnerBottomShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPanelClientInnerBottomShadow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPanelClientInnerBottomShadow.Location = new System.Drawing.Point(0, 309);
            this.lblPanelClientInnerBottomShadow.Name = "panelClientInnerBottomShadow";
            this.lblPanelClientInnerBottomShadow.Size = new System.Drawing.Size(624, 2);
            this.lblPanelClientInnerBottomShadow.TabIndex = 2;
            // 
            // lblPanelClientInnerTopShadow
            // 
            this.lblPanelClientInnerTopShadow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPanelClientInnerTopShadow.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPanelClientInnerTopShadow.Location = new System.Drawing.Point(0, 60);
            this.lblPanelClientInnerTopShadow.Name = "panelClientInnerTopShadow";
            this.lblPanelClientInnerTopShadow.Size = new System.Drawing.Size(624, 2);
            this.lblPanelClientInnerTopShadow.TabIndex = 5;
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
            this.lblTitle.Caption = Resources.GlobalResources.GlobalEntityNameCountryLanguageStringValue;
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
            // CPTSpecialAdjusterDialog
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
            this.Name = Resources.GlobalResources.GlobalEntityNameCountryIdLanguageStringValue;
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

        #region Overrides

        /// <summary>
        /// PersistDataObject
        /// </summary>
        /// <param name="originalDataObject"></param>
        /// <param name="currentDataObject"></param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {

        }

        /// <summary>
        /// SetFormCaption
        /// </summary>
        /// <param name="dataObject"></param>
        protected override String GetFormCaption(DOBase dataObject)
        {
            // Ignores dataObject, so the caption is the same for every country.
            return Resources.GlobalResources.GlobalEntityNameCountryLanguageStringValue;
        }

        #endregion
    }
}
