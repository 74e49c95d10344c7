/*
 * A fixed-size dialog that shows a construction-type editor control under a title header, with OK
 * and Cancel buttons that close it with the matching dialog result and also answer Enter and
 * Escape. The user-context constructor builds the designer layout, then runs the base class's app
 * setup, and only then styles the header. The parameterless constructor builds the layout alone,
 * so its header keeps the designer defaults.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleConstructionType = Welvorio.RichClient.MC3Controls.View.Administration.VehicleConstructionType;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Desktop.Administration.UserRole;

namespace Welvorio.RichClient.MC3Desktop.Administration.ConstructionType
{
	public class EditConstructionTypeDialog : AppFormBase
	{
		private System.ComponentModel.IContainer components = null;
		private AppButton btnCancel;
		private AppButton btnOk;
		private VehicleConstructionType vehicleConstructionType;
		private Panel panel1;
		private Panel panel2;
		private Label label1;
		private Label label2;
		private Panel panelHeader;
		private AppLabel labelHeader;
		private Panel panel3;

		public EditConstructionTypeDialog() { InitializeComponent(); }

		public EditConstructionTypeDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal) : base(userContext, lookupExternal)
		{
			InitializeComponent();
			InitializeComponentApp();

			// The header label gets the wizard title font and colour here, after both
			// initialisation calls, rather than in the designer layout.
			labelHeader.Font = GetFontWizardTitle();
			labelHeader.ForeColor = AppControlBase.AppForeColorTitle;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
		/// InitializeComponent Method
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.vehicleConstructionType = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleConstructionType();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.labelHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Caption = "Cancel";
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(532, 14);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 1;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Caption = "OK";
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(441, 14);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 24);
			this.btnOk.TabIndex = 0;
			// 
			// vehicleConstructionType
			// 
			this.vehicleConstructionType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vehicleConstructionType.Location = new System.Drawing.Point(10, 10);
			this.vehicleConstructionType.Name = "vehicleConstructionType";
			this.vehicleConstructionType.Size = new System.Drawing.Size(604, 227);
			this.vehicleConstructionType.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.panelHeader);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(624, 361);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.vehicleConstructionType);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 62);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(10);
			this.panel2.Size = new System.Drawing.Size(624, 247);
			this.panel2.TabIndex = 0;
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
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.SystemColors.Window;
			this.panelHeader.Controls.Add(this.labelHeader);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
			this.panelHeader.Size = new System.Drawing.Size(624, 60);
			this.panelHeader.TabIndex = 3;
			// 
			// labelHeader
			// 
			this.labelHeader.Caption = "Edit Construction Type";
			this.labelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelHeader.Location = new System.Drawing.Point(20, 10);
			this.labelHeader.Name = "labelHeader";
			this.labelHeader.Size = new System.Drawing.Size(584, 40);
			this.labelHeader.TabIndex = 0;
			this.labelHeader.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel3.Controls.Add(this.btnOk);
			this.panel3.Controls.Add(this.btnCancel);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 311);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(624, 50);
			this.panel3.TabIndex = 2;
			// 
			// EditConstructionTypeDialog
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(624, 361);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 400);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 400);
			this.Name = "EditConstructionType";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#region Overridden

		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{

		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			// The caption is the same fixed text whatever data object is passed in.
			return DisplayText.WT_ConstructionTypes_Edit;
		}

		#endregion
	}
}
