/*
 * Shows a fixed 640x400 modal form that hosts a VehicleFuelType editor between a white header band
 * and a button strip. The data constructor passes the user context and lookup to the base form,
 * builds the controls, and then applies app styling and the title font. OK and Cancel only set
 * DialogResult, and AcceptButton and CancelButton tie them to Enter and Escape. Persist is empty,
 * so the form itself writes nothing back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using VehicleFuelType = Welvorio.RichClient.MC3Controls.View.Administration.VehicleFuelType;

namespace Welvorio.RichClient.MC3Desktop.Administration.FuelType {
    public class EditFuelTypeDialog : AppFormBase {
        #region Fields (11)

        private IContainer components;
        private AppButton buttonCancel;
        private AppButton buttonOK;
        private VehicleFuelType fuelTypeEdit;
        private Panel panelFill;
        private Panel panelButtons;
        private Label panelButtonsTopBorder;
        private Label headerTopBorder;
        private Panel panelTop;
        private AppLabel labelHeader;
        /// <summary>
        /// Holds the editor with 10 pixels of padding on each side. Of the 361-pixel client height,
        /// the 60 header, two 2-pixel borders and the 50 button strip leave 247, so the editor gets
        /// 604x227.
        /// </summary>
        private Panel panelControlsLeftRightTopBorders;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// Constructor. Do not use.
        /// </summary>
        public EditFuelTypeDialog() {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor. Used to edit a fuel type.
        /// </summary>
        /// <param name="userContext">The user context.</param>
        /// <param name="lookupExternal">The lookup type to edit.</param>
        public EditFuelTypeDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal) {
            InitializeComponent();
            // Must come after InitializeComponent, because labelHeader is null until that method
            // runs.
            this.InitializeComponentApp();
            labelHeader.Font = GetFontWizardTitle();
            labelHeader.ForeColor = AppControlBase.AppForeColorTitle;
        }

        #endregion Constructors

        #region Overrides (3)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.buttonCancel = new AppButton();
            this.buttonOK = new AppButton();
            this.fuelTypeEdit = new VehicleFuelType();
            this.panelFill = new System.Windows.Forms.Panel();
            this.panelControlsLeftRightTopBorders = new System.Windows.Forms.Panel();
            this.panelButtonsTopBorder = new System.Windows.Forms.Label();
            this.headerTopBorder = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelHeader = new AppLabel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.panelFill.SuspendLayout();
            this.panelControlsLeftRightTopBorders.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Caption = "Cancel";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(532, 14);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Caption = "OK";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(441, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 24);
            this.buttonOK.TabIndex = 0;
            // 
            // fuelTypeEdit
            // 
            this.fuelTypeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuelTypeEdit.Location = new System.Drawing.Point(10, 10);
            this.fuelTypeEdit.Name = "fuelTypeEdit";
            this.fuelTypeEdit.Size = new System.Drawing.Size(604, 227);
            this.fuelTypeEdit.TabIndex = 0;
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.panelControlsLeftRightTopBorders);
            this.panelFill.Controls.Add(this.panelButtonsTopBorder);
            this.panelFill.Controls.Add(this.headerTopBorder);
            this.panelFill.Controls.Add(this.panelTop);
            this.panelFill.Controls.Add(this.panelButtons);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 0);
            this.panelFill.Name = "panelFill";
            this.panelFill.Size = new System.Drawing.Size(624, 361);
            this.panelFill.TabIndex = 4;
            // 
            // panelControlsLeftRightTopBorders
            // 
            this.panelControlsLeftRightTopBorders.Controls.Add(this.fuelTypeEdit);
            this.panelControlsLeftRightTopBorders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsLeftRightTopBorders.Location = new System.Drawing.Point(0, 62);
            this.panelControlsLeftRightTopBorders.Name = "panelControlsLeftRightTopBorders";
            this.panelControlsLeftRightTopBorders.Padding = new System.Windows.Forms.Padding(10);
            this.panelControlsLeftRightTopBorders.Size = new System.Drawing.Size(624, 247);
            this.panelControlsLeftRightTopBorders.TabIndex = 0;
            // 
            // panelButtonsTopBorder
            // 
            this.panelButtonsTopBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelButtonsTopBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonsTopBorder.Location = new System.Drawing.Point(0, 309);
            this.panelButtonsTopBorder.Name = "panelButtonsTopBorder";
            this.panelButtonsTopBorder.Size = new System.Drawing.Size(624, 2);
            this.panelButtonsTopBorder.TabIndex = 2;
            // 
            // headerTopBorder
            // 
            this.headerTopBorder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.headerTopBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerTopBorder.Location = new System.Drawing.Point(0, 60);
            this.headerTopBorder.Name = "headerTopBorder";
            this.headerTopBorder.Size = new System.Drawing.Size(624, 2);
            this.headerTopBorder.TabIndex = 5;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.SystemColors.Window;
            this.panelTop.Controls.Add(this.labelHeader);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTop.Size = new System.Drawing.Size(624, 60);
            this.panelTop.TabIndex = 3;
            // 
            // labelHeader
            // 
            this.labelHeader.Caption = "hello";
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader.Location = new System.Drawing.Point(20, 10);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(584, 40);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.TabStop = false;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 311);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(624, 50);
            this.panelButtons.TabIndex = 2;
            // 
            // EditFuelTypeDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelFill);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditFuelTypeDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelFill.ResumeLayout(false);
            this.panelControlsLeftRightTopBorders.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Empty, so accepting the dialog saves nothing from here.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject) {
            // do nothing
        }

        protected override string GetFormCaption(DOBase dataObject) {
            return "Vehicle Fuel Type";
        }

        #endregion Overrides
    }
}
