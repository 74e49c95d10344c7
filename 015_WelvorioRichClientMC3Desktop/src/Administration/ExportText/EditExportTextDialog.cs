/*
 * Fixed-size dialog that hosts a VehicleExportText panel between a white title strip and an
 * OK/Cancel button bar. The buttons close the form with DialogResult OK or Cancel, and they are
 * also the form's Accept and Cancel buttons, so Enter and Escape trigger them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Administration;

namespace Welvorio.RichClient.MC3Desktop.Administration.ExportText
{
	public class EditExportTextDialog : AppFormBase
	{
		private System.ComponentModel.IContainer components;

		private AppButton buttonCancel;

		private AppButton buttonOk;

		private VehicleExportText panelEntity;

		private Panel panelContent;

		private Panel panelFieldArea;

		/// <summary>
		/// Two-pixel sunken line docked above the button bar as a separator.
		/// </summary>
		private Label label1;

		/// <summary>
		/// The same kind of separator, docked directly under the 60-pixel title strip.
		/// </summary>
		private Label label2;

		private Panel panelTitle;

		private AppLabel labelTitle;

		private Panel panelButtonArea;

		public EditExportTextDialog()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The lookup entry goes to the form base. InitializeComponentApp runs after the designer
		/// layout, and then the title label is restyled with the wizard-title font and the title
		/// colour.
		/// </summary>
		public EditExportTextDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
			: base(userContext, lookupExternal)
		{
			this.InitializeComponent();
			this.InitializeComponentApp();

			this.labelTitle.Font = this.GetFontWizardTitle();
			this.labelTitle.ForeColor = AppControlBase.AppForeColorTitle;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonCancel = new AppButton();
			this.buttonOk = new AppButton();
			this.panelEntity = new VehicleExportText();
			this.panelContent = new Panel();
			this.panelFieldArea = new Panel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.panelTitle = new Panel();
			this.labelTitle = new AppLabel();
			this.panelButtonArea = new Panel();
			this.panelContent.SuspendLayout();
			this.panelFieldArea.SuspendLayout();
			this.panelTitle.SuspendLayout();
			this.panelButtonArea.SuspendLayout();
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
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.Caption = "Ok";
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(441, 14);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(80, 24);
			this.buttonOk.TabIndex = 0;
			// 
			// panelEntity
			// 
			this.panelEntity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEntity.Location = new System.Drawing.Point(10, 10);
			this.panelEntity.Name = "panelEntity";
			this.panelEntity.Size = new System.Drawing.Size(604, 227);
			this.panelEntity.TabIndex = 0;
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.panelFieldArea);
			this.panelContent.Controls.Add(this.label1);
			this.panelContent.Controls.Add(this.label2);
			this.panelContent.Controls.Add(this.panelTitle);
			this.panelContent.Controls.Add(this.panelButtonArea);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContent.Location = new System.Drawing.Point(0, 0);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(624, 361);
			this.panelContent.TabIndex = 4;
			// 
			// panelFieldArea
			// 
			this.panelFieldArea.Controls.Add(this.panelEntity);
			this.panelFieldArea.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFieldArea.Location = new System.Drawing.Point(0, 62);
			this.panelFieldArea.Name = "panelFieldArea";
			this.panelFieldArea.Padding = new System.Windows.Forms.Padding(10);
			this.panelFieldArea.Size = new System.Drawing.Size(624, 247);
			this.panelFieldArea.TabIndex = 0;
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
			// panelTitle
			// 
			this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
			this.panelTitle.Controls.Add(this.labelTitle);
			this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
			this.panelTitle.Size = new System.Drawing.Size(624, 60);
			this.panelTitle.TabIndex = 3;
			// 
			// labelTitle
			// 
			this.labelTitle.Caption = "<labelTitle>";
			this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelTitle.Location = new System.Drawing.Point(20, 10);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(584, 40);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.TabStop = false;
			// 
			// panelButtonArea
			// 
			this.panelButtonArea.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelButtonArea.Controls.Add(this.buttonOk);
			this.panelButtonArea.Controls.Add(this.buttonCancel);
			this.panelButtonArea.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtonArea.Location = new System.Drawing.Point(0, 311);
			this.panelButtonArea.Name = "panelButtonArea";
			this.panelButtonArea.Size = new System.Drawing.Size(624, 50);
			this.panelButtonArea.TabIndex = 2;
			// 
			// EditExportTextDialog
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(624, 361);
			this.Controls.Add(this.panelContent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(640, 400);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 400);
			this.Name = "EditExportTextDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelContent.ResumeLayout(false);
			this.panelFieldArea.ResumeLayout(false);
			this.panelTitle.ResumeLayout(false);
			this.panelButtonArea.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods

		protected override void Persist( DOBase originalDataObject, DOBase currentDataObject)
		{
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Ignores the data object, so the caption is the same for adding and editing.
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return "Add/Edit Export Text";
		}

		#endregion
	}
}
