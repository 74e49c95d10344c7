/*
 * Fixed-size modal-style dialog. A VehicleBackgroundCheckDetail control fills the area above a
 * bottom panel that holds a Close button. Because the button returns DialogResult.Cancel and is
 * the form's CancelButton, both Close and Escape dismiss the dialog. The caption does not depend
 * on the vehicle.
 */
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;


namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
	/// <summary>
	/// Dialog showing the background check details of a vehicle.
	/// </summary>
	public class VehicleBackgroundCheckDetailForm : AppFormBase
	{
		private System.ComponentModel.IContainer components;
		private Panel _pnlBottom;
		private AppButton _btnCancel;
		private VehicleBackgroundCheckDetail _vehBackgroundCheckDetail;
		private Panel _pnlMain;


		/// <summary>
		/// Only builds the controls; InitializeComponentApp is not called here.
		/// </summary>
		public VehicleBackgroundCheckDetailForm()
		{
			InitializeComponent();
		}

		public VehicleBackgroundCheckDetailForm(ApplicationUserContext userContext, DOVehicle vehicle) : base(userContext, vehicle)
		{
			InitializeComponent();
			// The user context and vehicle go to the base constructor, and app-level setup runs
			// after the designer controls exist.
			InitializeComponentApp();
		}

		protected override string GetFormCaption(DOBase dataObject)
		{
			return "Background Check Details";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._pnlBottom = new System.Windows.Forms.Panel();
			this._btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this._vehBackgroundCheckDetail = new Welvorio.RichClient.MC3Controls.View.Vehicle.VehicleBackgroundCheckDetail();
			this._pnlMain = new System.Windows.Forms.Panel();
			this._pnlBottom.SuspendLayout();
			this._pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// _pnlBottom
			// 
			this._pnlBottom.Controls.Add(this._btnCancel);
			this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._pnlBottom.Location = new System.Drawing.Point(3, 203);
			this._pnlBottom.Name = "_pnlBottom";
			this._pnlBottom.Size = new System.Drawing.Size(478, 35);
			this._pnlBottom.TabIndex = 1;
			// 
			// _btnCancel
			// 
			this._btnCancel.Caption = "&Close";
			this._btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(381, 3);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new System.Drawing.Size(93, 28);
			this._btnCancel.TabIndex = 2;
			// 
			// _vehBackgroundCheckDetail
			// 
			this._vehBackgroundCheckDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this._vehBackgroundCheckDetail.Location = new System.Drawing.Point(12, 12);
			this._vehBackgroundCheckDetail.Name = "_vehBackgroundCheckDetail";
			this._vehBackgroundCheckDetail.Size = new System.Drawing.Size(454, 176);
			this._vehBackgroundCheckDetail.TabIndex = 0;
			// 
			// _pnlMain
			// 
			this._pnlMain.Controls.Add(this._vehBackgroundCheckDetail);
			this._pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlMain.Location = new System.Drawing.Point(3, 3);
			this._pnlMain.Name = "_pnlMain";
			this._pnlMain.Padding = new System.Windows.Forms.Padding(12);
			this._pnlMain.Size = new System.Drawing.Size(478, 200);
			this._pnlMain.TabIndex = 2;
			// 
			// VehicleBackgroundCheckDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(484, 241);
			this.Controls.Add(this._pnlMain);
			this.Controls.Add(this._pnlBottom);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(500, 280);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(500, 280);
			this.Name = "_VehicleBackgroundCheckDetailForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Background Check Details";
			this._pnlBottom.ResumeLayout(false);
			this._pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
