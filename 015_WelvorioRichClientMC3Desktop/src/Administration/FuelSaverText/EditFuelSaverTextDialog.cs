/*
 * A fixed-size dialog, 640 by 400 with no maximize or minimize, that shows a VehicleFuelSaverText
 * editor between a white title panel and a button strip. Ok and Cancel set the dialog result, and
 * are also the form's Accept and Cancel buttons, so Enter and Esc trigger them. The constructor
 * that takes a user context and a lookup entry passes both to the base and then restyles the
 * title.
 */
using System.ComponentModel;

using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using System.Drawing;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelSaverText
{
    public class EditFuelSaverTextDialog : AppFormBase
    {
        private AppButton buttonCancel;
        private AppButton buttonOk;
        /// <summary>
        /// The editor control. It fills panelEdit, whose 10-pixel padding supplies the margin.
        /// </summary>
        private VehicleFuelSaverText vehicleFuelSaverText1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label labelBottomLine;
        private System.Windows.Forms.Label labelTopLine;
        private System.Windows.Forms.Panel panelTitle;
        private AppLabel labelWizTitle;
        private System.Windows.Forms.Panel panelButton;

        #region Contructors

        public EditFuelSaverTextDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponentApp runs after InitializeComponent so that the controls already
        /// exist.
        /// </summary>
        public EditFuelSaverTextDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            :
            base(userContext, lookupExternal)
        {
            InitializeComponent();

            InitializeComponentApp();

            // Replaces the designer's title font and color with the application's wizard-title
            // styling.
            labelWizTitle.Font = GetFontWizardTitle();
            labelWizTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }
        #endregion

        #region Private Methods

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

        #region Private Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new AppButton();
            this.buttonOk = new AppButton();
            this.vehicleFuelSaverText1 = new VehicleFuelSaverText();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.labelBottomLine = new System.Windows.Forms.Label();
            this.labelTopLine = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelWizTitle = new AppLabel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Caption = "&Cancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(532, 14);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Caption = "&Ok";
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(441, 14);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 0;
            // 
            // vehicleFuelSaverText1
            // 
            this.vehicleFuelSaverText1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleFuelSaverText1.Location = new System.Drawing.Point(10, 10);
            this.vehicleFuelSaverText1.Name = "vehicleFuelSaverText1";
            this.vehicleFuelSaverText1.Size = new System.Drawing.Size(604, 227);
            this.vehicleFuelSaverText1.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelEdit);
            this.panelMain.Controls.Add(this.labelBottomLine);
            this.panelMain.Controls.Add(this.labelTopLine);
            this.panelMain.Controls.Add(this.panelTitle);
            this.panelMain.Controls.Add(this.panelButton);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(624, 361);
            this.panelMain.TabIndex = 4;
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.vehicleFuelSaverText1);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Location = new System.Drawing.Point(0, 62);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Padding = new System.Windows.Forms.Padding(10);
            this.panelEdit.Size = new System.Drawing.Size(624, 247);
            this.panelEdit.TabIndex = 0;
            // 
            // label3
            // 
            this.labelBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelBottomLine.Location = new System.Drawing.Point(0, 309);
            this.labelBottomLine.Name = "label3";
            this.labelBottomLine.Size = new System.Drawing.Size(624, 2);
            this.labelBottomLine.TabIndex = 2;
            // 
            // label4
            // 
            this.labelTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTopLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTopLine.Location = new System.Drawing.Point(0, 60);
            this.labelTopLine.Name = "label4";
            this.labelTopLine.Size = new System.Drawing.Size(624, 2);
            this.labelTopLine.TabIndex = 5;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panelTitle.Controls.Add(this.labelWizTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTitle.Size = new System.Drawing.Size(624, 60);
            this.panelTitle.TabIndex = 3;
            // 
            // labelWizTitle
            // 
            this.labelWizTitle.Caption = "Edit FuelSaver Text";
            this.labelWizTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWizTitle.Location = new System.Drawing.Point(20, 10);
            this.labelWizTitle.Name = "labelWizTitle";
            this.labelWizTitle.Size = new System.Drawing.Size(584, 40);
            this.labelWizTitle.TabIndex = 0;
            this.labelWizTitle.TabStop = false;
            // 
            // panelButton
            // 
            this.panelButton.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButton.Controls.Add(this.buttonOk);
            this.panelButton.Controls.Add(this.buttonCancel);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(0, 311);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(624, 50);
            this.panelButton.TabIndex = 2;
            // 
            // EditFuelSaverTextDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditFuelSaverTextDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelMain.ResumeLayout(false);
            this.panelEdit.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private Methods

        #endregion

        #region Public Overrides
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Returns the same caption for any data object, including null.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return "Fuel Saver Text";
        }

        #endregion
    }
}
