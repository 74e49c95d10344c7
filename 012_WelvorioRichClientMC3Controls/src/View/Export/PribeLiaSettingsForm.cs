/*
 * Shows the PribeLiaSettings control in a fixed-size modal form above a bottom strip holding Save
 * and Cancel. The user-context constructor passes the context and vehicle attribute to
 * AppFormBase, then runs InitializeComponentApp after the designer layout.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using GarveRo.Core.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// Modal host for the PribeLiaSettings control. Save and Cancel close the form only through
    /// their DialogResult values; AcceptButton and CancelButton map Enter and Esc to them.
    /// </summary>
    public class PribeLiaSettingsForm : AppFormBase
    {
        private IContainer components = null;
        private PribeLiaSettings PribeLiaSettingsControl;
        private Panel _panelButtons;
        private AppButton _btnCancel;
        private AppButton _btnSave;

        public PribeLiaSettingsForm()
        {
            InitializeComponent();
        }
        public PribeLiaSettingsForm(ApplicationUserContext userContext, DOVehicleAttrib vehicleAttrib) : base(userContext, vehicleAttrib)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
        /// <summary>
        /// The caption is the same localized string whatever dataObject is passed.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return LocalizationResources.ExportParams_PribeLiaSettingsForm;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The settings control is added before the button panel, so the Bottom-docked strip is
        /// laid out first and the Fill control takes the remaining 262 pixels (303 minus 6 of
        /// padding minus 35). Equal MinimumSize and MaximumSize stop the form from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            this._panelButtons = new System.Windows.Forms.Panel();
            this._btnCancel = new AppButton();
            this._btnSave = new AppButton();
            this.PribeLiaSettingsControl = new PribeLiaSettings();
            this._panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelButtons
            // 
            this._panelButtons.Controls.Add(this._btnCancel);
            this._panelButtons.Controls.Add(this._btnSave);
            this._panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelButtons.Location = new System.Drawing.Point(3, 265);
            this._panelButtons.Name = "_panelButtons";
            this._panelButtons.Size = new System.Drawing.Size(554, 35);
            this._panelButtons.TabIndex = 1;
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.Caption = LocalizationResources.ExportParams_CancelButton;
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(457, 3);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(93, 28);
            this._btnCancel.TabIndex = 2;
            // 
            // _btnSave
            // 
            this._btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._btnSave.Caption = LocalizationResources.ExportParams_OKButton;
            this._btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnSave.Location = new System.Drawing.Point(357, 3);
            this._btnSave.Name = "_btnSave";
            this._btnSave.Size = new System.Drawing.Size(93, 28);
            this._btnSave.TabIndex = 1;
            // 
            // PribeLiaSettingsControl
            // 
            this.PribeLiaSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PribeLiaSettingsControl.DurationLookups = null;
            this.PribeLiaSettingsControl.Location = new System.Drawing.Point(3, 3);
            this.PribeLiaSettingsControl.Name = "PribeLiaSettingsControl";
            this.PribeLiaSettingsControl.Size = new System.Drawing.Size(554, 262);
            this.PribeLiaSettingsControl.TabIndex = 0;
            // 
            // PribeLiaSettingsForm
            // 
            this.AcceptButton = this._btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 303);
            this.Controls.Add(this.PribeLiaSettingsControl);
            this.Controls.Add(this._panelButtons);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(576, 342);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 342);
            this.Name = "PribeLiaSettingsForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = LocalizationResources.ExportParams_PribeLiaSettingsForm;
            this._panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
