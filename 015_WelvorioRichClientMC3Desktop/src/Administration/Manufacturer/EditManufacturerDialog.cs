/*
 * Builds a fixed 640x400 modal dialog that hosts a VehicleManufacturer view between a white title
 * band and a bottom strip holding OK and Cancel. The data-bound constructor hands the user context
 * and DOLookupExternal to the base form, lays out the controls, then runs the base application
 * setup and restyles the title label. The buttons carry DialogResult values and are registered as
 * AcceptButton and CancelButton, so Enter and Escape close the dialog with OK or Cancel.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Manufacturer
{
	/// <summary>
	/// Summary description for EditManufacturerDialog.
	/// </summary>
	public class EditManufacturerDialog : AppFormBase
	{
		#region Private Members
		/// <summary>
		/// Editing view, docked to fill panel5 and kept 10 pixels from its edges by that panel's
		/// padding.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Administration.VehicleManufacturer vVehicleManufacturerView;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private AppButton vOKButton;
        private AppButton vCancelButton;
        /// <summary>
        /// Vertical stack in the 361-pixel client area: title band 0–60, separator 60–62, view area
        /// 62–309 (247 high), separator 309–311, button strip 311–361; 60+2+247+2+50 = 361.
        /// </summary>
        private Panel panel4;
        private Panel panel5;
        private Label label1;
        private Label label2;
        private Panel panel6;
        private Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel vTitleAppLabel;
		#endregion

		#region Public Methods

		/// <summary>
		/// Create a new manufacturer dialog.
		/// </summary>
		public EditManufacturerDialog()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Create a new manufacturer dialog.
		/// </summary>
		/// <param name="userContext">details of the user who has access to the operation</param>
		/// <param name="lookupExternal">dataObject to be edited</param>
		public EditManufacturerDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
			:base(userContext, lookupExternal)
		{

			this.InitializeComponent();
            // Runs after InitializeComponent, so the controls created there already exist when the
            // base setup runs.
            base.InitializeComponentApp();
			// Set after the designer code so the wizard title font and title colour replace the
			// label's defaults.
			this.vTitleAppLabel.Font = this.GetFontWizardTitle();
			this.vTitleAppLabel.ForeColor = AppControlBase.AppForeColorTitle;

		}

		#endregion

		#region Protected Items

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // InitializeComponent never assigns components, so it stays null and the check keeps
            // Dispose from dereferencing it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vOKButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.vCancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.vVehicleManufacturerView = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleManufacturer();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.vTitleAppLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vOKButton
            // 
            this.vOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vOKButton.Caption = abw.ado.fj();
            this.vOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.vOKButton.Location = new System.Drawing.Point(441, 14);
            this.vOKButton.Name = "vOKButton";
            this.vOKButton.Size = new System.Drawing.Size(80, 24);
            this.vOKButton.TabIndex = 0;
            // 
            // vCancelButton
            // 
            this.vCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vCancelButton.Caption = abw.ado.fi();
            this.vCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.vCancelButton.Location = new System.Drawing.Point(532, 14);
            this.vCancelButton.Name = "vCancelButton";
            this.vCancelButton.Size = new System.Drawing.Size(80, 24);
            this.vCancelButton.TabIndex = 1;
            // 
            // vVehicleManufacturerView
            // 
            this.vVehicleManufacturerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vVehicleManufacturerView.Location = new System.Drawing.Point(10, 10);
            this.vVehicleManufacturerView.Name = "vVehicleManufacturerView";
            this.vVehicleManufacturerView.Size = new System.Drawing.Size(604, 227);
            this.vVehicleManufacturerView.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(624, 361);
            this.panel4.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.vVehicleManufacturerView);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 62);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(10);
            this.panel5.Size = new System.Drawing.Size(624, 247);
            this.panel5.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 309);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(624, 2);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(624, 2);
            this.label2.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Window;
            this.panel6.Controls.Add(this.vTitleAppLabel);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panel6.Size = new System.Drawing.Size(624, 60);
            this.panel6.TabIndex = 3;
            // 
            // vTitleAppLabel
            // 
            this.vTitleAppLabel.Caption = abw.ado.Rg();
            this.vTitleAppLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vTitleAppLabel.Location = new System.Drawing.Point(20, 10);
            this.vTitleAppLabel.Name = "vTitleAppLabel";
            this.vTitleAppLabel.Size = new System.Drawing.Size(584, 40);
            this.vTitleAppLabel.TabIndex = 0;
            this.vTitleAppLabel.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.vOKButton);
            this.panel1.Controls.Add(this.vCancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 311);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 50);
            this.panel1.TabIndex = 2;
            // 
            // EditManufacturerDialog
            // 
            this.AcceptButton = this.vOKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.vCancelButton;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditManufacturerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
		{
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			// The caption is fixed; the dataObject argument is not consulted.
			return abw.ado.Rh();
		}
		#endregion;
	}
}
