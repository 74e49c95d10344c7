/*
 * Shows a fixed-size form that hosts the vehicle body style view under a title band, with Accept
 * and Cancel buttons that close it with DialogResult.OK or DialogResult.Cancel. The second
 * constructor passes the user context and lookup entry to the base form, then runs the base's
 * application setup and styles the title. The caption comes from a resource, not from the entry,
 * and saving happens outside the dialog.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleBodyStyle = Welvorio.RichClient.MC3Controls.View.Administration.VehicleBodyStyle;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Desktop.Administration.BodyStyle
{
	public class EditBodyStyleDialog : AppFormBase
	{
		#region Members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        private AppButton AppButtonCancel;

        private AppButton AppButtonOk;

		private VehicleBodyStyle VehicleBodyStyle;

        private System.Windows.Forms.Panel panelView;

        private System.Windows.Forms.Panel panelList;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Panel panel3;

		/// <summary>
		/// Docked to fill the 60-pixel top band, whose padding is 20 left and right and 10 top and
		/// bottom, so its size is 624 - 40 = 584 by 60 - 20 = 40.
		/// </summary>
		private AppLabel _LabelTitle;

        private System.Windows.Forms.Panel panel2;

		#endregion Members

		#region Constructor(s) / Destructure

		/// <summary>
		/// Builds only the controls, so the title keeps its designer font and colour.
		/// </summary>
		public EditBodyStyleDialog() :  base()
		{
			InitializeComponent();
		}

		public EditBodyStyleDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
			: base(userContext, lookupExternal)
		{
			// The designer setup must come first so that _LabelTitle exists before its font and
			// colour are set below.
			InitializeComponent();

			// Overwrited show as dialog
			base.InitializeComponentApp();

			//Attribute specific to this application
			this._LabelTitle.Font = base.GetFontWizardTitle();
			this._LabelTitle.ForeColor = AppControlBase.AppForeColorTitle;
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

		#endregion Constructor(s) / Destructure

		#region Non-Public Method(s)
		#region Initialize Methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AppButtonCancel = new AppButton();
            this.AppButtonOk = new AppButton();
			this.VehicleBodyStyle = new VehicleBodyStyle();
            this.panelList = new System.Windows.Forms.Panel();
            this.panelView = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
			this._LabelTitle = new AppLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelList.SuspendLayout();
            this.panelView.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // AppButtonCancel
            // 
            this.AppButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AppButtonCancel.Caption = "Cancel";
            this.AppButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AppButtonCancel.Location = new System.Drawing.Point(532, 14);
            this.AppButtonCancel.Name = "_appButtonCancel";
            this.AppButtonCancel.Size = new System.Drawing.Size(80, 24);
            this.AppButtonCancel.TabIndex = 1;
            // 
            // AppButtonOk
            // 
            this.AppButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AppButtonOk.Caption = "Accept";
            this.AppButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.AppButtonOk.Location = new System.Drawing.Point(441, 14);
            this.AppButtonOk.Name = "_appButtonOk";
            this.AppButtonOk.Size = new System.Drawing.Size(80, 24);
            this.AppButtonOk.TabIndex = 0;
            // 
            // VehicleBodyStyle
            // 
            this.VehicleBodyStyle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VehicleBodyStyle.Location = new System.Drawing.Point( 10, 10 );
			this.VehicleBodyStyle.Name = "_vehicleBodyStyle";
			this.VehicleBodyStyle.Size = new System.Drawing.Size( 604, 227 );
			this.VehicleBodyStyle.TabIndex = 0;


            // 
            // panelList
            // 
            this.panelList.Controls.Add(this.panelView);
            this.panelList.Controls.Add(this.label2);
            this.panelList.Controls.Add(this.label1);
            this.panelList.Controls.Add(this.panel3);
            this.panelList.Controls.Add(this.panel2);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 0);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(624, 361);
            this.panelList.TabIndex = 4;
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.VehicleBodyStyle);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(0, 62);
            this.panelView.Name = "panelView";
            this.panelView.Padding = new System.Windows.Forms.Padding(10);
            this.panelView.Size = new System.Drawing.Size(624, 247);
            this.panelView.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 309);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(624, 2);
            this.label2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(624, 2);
            this.label1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Window;
            this.panel3.Controls.Add(this._LabelTitle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panel3.Size = new System.Drawing.Size(624, 60);
            this.panel3.TabIndex = 3;
            // 
            // _LabelTitle
            // 
            this._LabelTitle.Caption = "Enter body style";
            this._LabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this._LabelTitle.Location = new System.Drawing.Point(20, 10);
            this._LabelTitle.Name = "_labelTitle";
            this._LabelTitle.Size = new System.Drawing.Size(584, 40);
            this._LabelTitle.TabIndex = 0;
            this._LabelTitle.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.AppButtonOk);
            this.panel2.Controls.Add(this.AppButtonCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 311);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 50);
            this.panel2.TabIndex = 2;
            // 
            // EditBodyStyleDialog
            // 
            this.AcceptButton = this.AppButtonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.AppButtonCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 640, 400 );
            this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 640, 400 );
			this.Name = "_dialogEditBodyStyle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelList.ResumeLayout(false);
            this.panelView.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Initialize Methods

		#region Command Methods

		/// <summary>
		/// Persisting is not done by this dialog.
		/// </summary>
		/// <param name="originalDataObject">The original data object.</param>
		/// <param name="currentDataObject">The current data object.</param>
		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
		}

		#endregion Command Methods

		#region Other Method(s)

		/// <summary>
		/// Get the application form caption.
		/// </summary>
		/// <param name="dataObject">A DataObject instance to generate caption from.</param>
		/// <returns>A string containing the generated caption.</returns>
		protected override string GetFormCaption(DOBase dataObject)
		{
			// Returns the same resource for any dataObject, null included, since the argument is
			// never read.
			return ResourceAdmin._TitleOptionBodyStyle;
		}

		#endregion Other Method(s)
		#endregion Non-Public Method(s)
	}
}
