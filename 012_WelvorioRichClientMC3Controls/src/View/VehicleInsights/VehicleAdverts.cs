/*
 * Three WinForms views of vehicle adverts. GoogleAdvert and FacebookAdvert take a
 * DOVehicleAdvertContainer in Bind and keep it. Each picks out its own advert from the container
 * and copies that advert's status, budget, spend, results and costs captions into labels. Their
 * Configure button opens a modal config form on the container and then rebinds. Their Log button
 * opens a transaction form for the advert alone. VehicleAdvertTrans sets up its view container
 * with the VehicleAdvertTrans package definition in Initialize, and Bind fills it with the
 * transactions of a DOVehicleAdvert.
 */
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using static Welvorio.Package.Core.DataObjects.Constants;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
	/// <summary>
	/// Shows the Google entry of a vehicle advert container in one group box.
	/// </summary>
	public class GoogleAdvert : AppViewBase
	{
		#region Component Designer generated code

		private System.Windows.Forms.Panel pnlTop;
		private Base.AppGroupBox grpTopMain;
		private System.Windows.Forms.PictureBox picLogo;
		private Base.AppLabel lblBudgetCaption;
		private Base.AppLabel lblSpendCaption;
		/// <summary>
		/// Despite its name, this label holds the value beside the "Results:" caption; lblResults
		/// is only the caption text.
		/// </summary>
		private Base.AppLabel lblStatus1;
		private Base.AppLabel lblBudget;
		private Base.AppLabel lblSpend;
		/// <summary>
		/// Top line of the group box, filled with the advert's status caption.
		/// </summary>
		private Base.AppLabel lblStatus;
		private Base.AppLabel lblResults;
		private Base.AppLabel lblCosts;
		private Base.AppLabel lblCostsCaption;
		private Base.AppButton btnTransHistory;
		private Base.AppButton btnConfigure;
		private System.ComponentModel.IContainer components;
#endregion

		public GoogleAdvert()
		{
			InitializeComponent();

			// The buttons exist only after InitializeComponent, so the images must be set after
			// it.
			btnConfigure.SetImage(ClientImages.IconEdit);
			btnTransHistory.SetImage(ClientImages.IconHistory);

		}

		//---------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//---------------------------------------------------------------
		private void InitializeComponent()
		{
			this.pnlTop = new System.Windows.Forms.Panel();
			this.grpTopMain = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.lblCosts = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblCostsCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.btnConfigure = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.lblStatus1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.btnTransHistory = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.lblSpend = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblSpendCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblBudgetCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.pnlTop.SuspendLayout();
			this.grpTopMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.grpTopMain);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(850, 126);
			this.pnlTop.TabIndex = 0;
			// 
			// grpTopMain
			// 
			this.grpTopMain.Controls.Add(this.lblCosts);
			this.grpTopMain.Controls.Add(this.lblCostsCaption);
			this.grpTopMain.Controls.Add(this.btnConfigure);
			this.grpTopMain.Controls.Add(this.lblStatus1);
			this.grpTopMain.Controls.Add(this.btnTransHistory);
			this.grpTopMain.Controls.Add(this.lblSpend);
			this.grpTopMain.Controls.Add(this.lblBudget);
			this.grpTopMain.Controls.Add(this.lblStatus);
			this.grpTopMain.Controls.Add(this.lblResults);
			this.grpTopMain.Controls.Add(this.lblSpendCaption);
			this.grpTopMain.Controls.Add(this.lblBudgetCaption);
			this.grpTopMain.Controls.Add(this.picLogo);
			this.grpTopMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpTopMain.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpTopMain.Location = new System.Drawing.Point(0, 0);
			this.grpTopMain.Name = "grpTopMain";
			this.grpTopMain.Size = new System.Drawing.Size(850, 126);
			this.grpTopMain.TabIndex = 0;
			this.grpTopMain.TabStop = false;
			this.grpTopMain.Text = "GOOGLE ADWORDS";
			// 
			// lblCosts
			// 
			this.lblCosts.Caption = "";
			this.lblCosts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCosts.Location = new System.Drawing.Point(65, 74);
			this.lblCosts.Name = "lblCosts";
			this.lblCosts.Size = new System.Drawing.Size(200, 18);
			this.lblCosts.TabIndex = 9;
			this.lblCosts.TabStop = false;
			// 
			// lblCostsCaption
			// 
			this.lblCostsCaption.Caption = "Costs:";
			this.lblCostsCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCostsCaption.Location = new System.Drawing.Point(-1, 74);
			this.lblCostsCaption.Name = "lblCostsCaption";
			this.lblCostsCaption.Size = new System.Drawing.Size(60, 18);
			this.lblCostsCaption.TabIndex = 8;
			this.lblCostsCaption.TabStop = false;
			// 
			// btnConfigure
			// 
			this.btnConfigure.Caption = "Configure";
			this.btnConfigure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConfigure.Location = new System.Drawing.Point(39, 96);
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new System.Drawing.Size(80, 22);
			this.btnConfigure.TabIndex = 10;
			this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
			// 
			// lblStatus1
			// 
			this.lblStatus1.Caption = "";
			this.lblStatus1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus1.Location = new System.Drawing.Point(65, 56);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(200, 18);
			this.lblStatus1.TabIndex = 7;
			this.lblStatus1.TabStop = false;
			// 
			// btnTransHistory
			// 
			this.btnTransHistory.Caption = "Log";
			this.btnTransHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTransHistory.Location = new System.Drawing.Point(125, 96);
			this.btnTransHistory.Name = "btnTransHistory";
			this.btnTransHistory.Size = new System.Drawing.Size(80, 22);
			this.btnTransHistory.TabIndex = 11;
			this.btnTransHistory.Click += new System.EventHandler(this.btnTransHistory_Click);
			// 
			// lblSpend
			// 
			this.lblSpend.Caption = "";
			this.lblSpend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpend.Location = new System.Drawing.Point(65, 38);
			this.lblSpend.Name = "lblSpend";
			this.lblSpend.Size = new System.Drawing.Size(200, 18);
			this.lblSpend.TabIndex = 5;
			this.lblSpend.TabStop = false;
			// 
			// lblBudget
			// 
			this.lblBudget.Caption = "";
			this.lblBudget.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBudget.Location = new System.Drawing.Point(65, 20);
			this.lblBudget.Name = "lblBudget";
			this.lblBudget.Size = new System.Drawing.Size(200, 18);
			this.lblBudget.TabIndex = 3;
			this.lblBudget.TabStop = false;
			// 
			// lblStatus
			// 
			this.lblStatus.Caption = "";
			this.lblStatus.Location = new System.Drawing.Point(40, 3);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(200, 18);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.TabStop = false;
			// 
			// lblResults
			// 
			this.lblResults.Caption = "Results:";
			this.lblResults.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResults.Location = new System.Drawing.Point(-1, 56);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(60, 18);
			this.lblResults.TabIndex = 6;
			this.lblResults.TabStop = false;
			// 
			// lblBudgetCaption
			// 
			this.lblBudgetCaption.Caption = "Budget:";
			this.lblBudgetCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBudgetCaption.Location = new System.Drawing.Point(-1, 20);
			this.lblBudgetCaption.Name = "lblBudgetCaption";
			this.lblBudgetCaption.Size = new System.Drawing.Size(60, 18);
			this.lblBudgetCaption.TabIndex = 2;
			this.lblBudgetCaption.TabStop = false;
			// 
			// lblSpendCaption
			// 
			this.lblSpendCaption.Caption = "Spend:";
			this.lblSpendCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpendCaption.Location = new System.Drawing.Point(-1, 38);
			this.lblSpendCaption.Name = "lblSpendCaption";
			this.lblSpendCaption.Size = new System.Drawing.Size(60, 18);
			this.lblSpendCaption.TabIndex = 4;
			this.lblSpendCaption.TabStop = false;
			// 
			// picLogo
			// 
			this.picLogo.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GoogleLogo;
			this.picLogo.Location = new System.Drawing.Point(2, 93);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(24, 24);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLogo.TabIndex = 3;
			this.picLogo.TabStop = false;
			// 
			// GoogleAdvert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlTop);
			this.Name = "GoogleAdvert";
			this.Size = new System.Drawing.Size(850, 126);
			this.pnlTop.ResumeLayout(false);
			this.grpTopMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);

		}

		//---------------------------------------------------------------
		private DOVehicleAdvertContainer _vehicleAdvertContainer;

		//---------------------------------------------------------------
		private DOVehicleAdvert _vehicleAdvert;

		//---------------------------------------------------------------
		public override void Bind(DOBase doBase)
		{
			DOVehicleAdvertContainer vehicleAdvertContainer = doBase as DOVehicleAdvertContainer;
			// Any other type is ignored, and the labels keep whatever an earlier Bind put there.
			if (vehicleAdvertContainer == null) return;

			try
			{
				// The finally block resets IsBinding even when reading a caption throws.
				IsBinding = true;

				this.VehicleAdvertContainer = vehicleAdvertContainer;
				
				// Selects the Google advert; the Facebook view reads VehicleAdvertFacebook from
				// the same container.
				this.VehicleAdvert = VehicleAdvertContainer.VehicleAdvertGoogle;

				lblStatus.Caption = VehicleAdvert.StatusCaption;
				lblBudget.Caption = VehicleAdvert.BudgetCaption;
				lblSpend.Caption = VehicleAdvert.SpendCaption;
				lblStatus1.Caption = VehicleAdvert.ResultsCaption;
				lblCosts.Caption = VehicleAdvert.CostsCaption;


				// Bind only disables Configure and never re-enables it, so once either check fails
				// the button stays disabled for later binds of this control.
				if (HasSecurityRight(SecurityRight.VehicleAdvertConfigure) == false)
					btnConfigure.Enabled = false;

				if (vehicleAdvertContainer.IsAdvertEnabled == false)
					btnConfigure.Enabled = false;

			}
			finally
			{
				IsBinding = false;
			}
		}

		private DOVehicleAdvertContainer VehicleAdvertContainer
		{
			get { return this._vehicleAdvertContainer; }
			set { this._vehicleAdvertContainer = value; }
		}

		private DOVehicleAdvert VehicleAdvert
		{
			get { return this._vehicleAdvert; }
			set { this._vehicleAdvert = value; }
		}

		private void btnConfigure_Click(object sender, EventArgs e)
		{
			// ShowDialog blocks until the form closes; the rebind then refreshes the labels from
			// the same container whatever the dialog result.
			GoogleConfigForm frm = new GoogleConfigForm(CurrentUserContext, VehicleAdvertContainer);
			frm.ShowDialog(this);
			Bind(VehicleAdvertContainer);
		}

		private void btnTransHistory_Click(object sender, EventArgs e)
		{
			// Only the selected advert is passed, not the container, so the history covers this
			// advert alone.
			VehicleAdvertTransForm frm = new VehicleAdvertTransForm(CurrentUserContext, VehicleAdvert);
			frm.ShowDialog(this);
		}
	}

	/// <summary>
	/// Mirrors GoogleAdvert except for the advert it reads, its config form, its logo and its
	/// title.
	/// </summary>
	public class FacebookAdvert : AppViewBase
	{
		#region Component Designer generated code



		private Base.AppButton btnTransHistory;
		private System.Windows.Forms.Panel pnlTop;
		private Base.AppGroupBox grpTopMain;
		private System.Windows.Forms.PictureBox picLogo;
		private Base.AppLabel lblBudgetCaption;
		private Base.AppLabel lblSpendCaption;
		private Base.AppLabel lblStatus1;
		private Base.AppLabel lblBudget;
		private Base.AppLabel lblSpend;
		private Base.AppLabel lblStatus;
		private Base.AppLabel lblResults;
		private Base.AppButton btnConfigure;
		private Base.AppLabel lblCosts;
		private Base.AppLabel lblCostsCaption;
		private System.ComponentModel.IContainer components;

#endregion

		public FacebookAdvert()
		{
			InitializeComponent();
			btnConfigure.SetImage(ClientImages.IconEdit);
			btnTransHistory.SetImage(ClientImages.IconHistory);
		}

		//---------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//---------------------------------------------------------------
		private void InitializeComponent()
		{
			this.btnTransHistory = new Base.AppButton();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.grpTopMain = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.lblCosts = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblCostsCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.btnConfigure = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.lblStatus1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblSpend = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblSpendCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.lblBudgetCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.picLogo = new System.Windows.Forms.PictureBox();
			this.pnlTop.SuspendLayout();
			this.grpTopMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// btnTransHistory
			// 
			this.btnTransHistory.Caption = "Log";
			this.btnTransHistory.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnTransHistory.Location = new System.Drawing.Point(125, 96);
			this.btnTransHistory.Name = "btnTransHistory";
			this.btnTransHistory.Size = new System.Drawing.Size(80, 22);
			this.btnTransHistory.TabIndex = 11;
			this.btnTransHistory.Click += new System.EventHandler(this.btnTransHistory_Click);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.grpTopMain);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(850, 126);
			this.pnlTop.TabIndex = 0;
			// 
			// grpTopMain
			// 
			this.grpTopMain.Controls.Add(this.lblCosts);
			this.grpTopMain.Controls.Add(this.lblCostsCaption);
			this.grpTopMain.Controls.Add(this.btnConfigure);
			this.grpTopMain.Controls.Add(this.lblStatus1);
			this.grpTopMain.Controls.Add(this.btnTransHistory);
			this.grpTopMain.Controls.Add(this.lblSpend);
			this.grpTopMain.Controls.Add(this.lblBudget);
			this.grpTopMain.Controls.Add(this.lblStatus);
			this.grpTopMain.Controls.Add(this.lblResults);
			this.grpTopMain.Controls.Add(this.lblSpendCaption);
			this.grpTopMain.Controls.Add(this.lblBudgetCaption);
			this.grpTopMain.Controls.Add(this.picLogo);
			this.grpTopMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpTopMain.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpTopMain.Location = new System.Drawing.Point(0, 0);
			this.grpTopMain.Name = "grpTopMain";
			this.grpTopMain.Size = new System.Drawing.Size(850, 126);
			this.grpTopMain.TabIndex = 0;
			this.grpTopMain.TabStop = false;
			this.grpTopMain.Text = "FACEBOOK ADVERTS";
			// 
			// lblCosts
			// 
			this.lblCosts.Caption = "";
			this.lblCosts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCosts.Location = new System.Drawing.Point(65, 74);
			this.lblCosts.Name = "lblCosts";
			this.lblCosts.Size = new System.Drawing.Size(200, 18);
			this.lblCosts.TabIndex = 9;
			this.lblCosts.TabStop = false;
			// 
			// lblCostsCaption
			// 
			this.lblCostsCaption.Caption = "Costs:";
			this.lblCostsCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCostsCaption.Location = new System.Drawing.Point(-1, 74);
			this.lblCostsCaption.Name = "lblCostsCaption";
			this.lblCostsCaption.Size = new System.Drawing.Size(60, 18);
			this.lblCostsCaption.TabIndex = 8;
			this.lblCostsCaption.TabStop = false;
			// 
			// btnConfigure
			// 
			this.btnConfigure.Caption = "Configure";
			this.btnConfigure.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConfigure.Location = new System.Drawing.Point(39, 96);
			this.btnConfigure.Name = "btnConfigure";
			this.btnConfigure.Size = new System.Drawing.Size(80, 22);
			this.btnConfigure.TabIndex = 10;
			this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
			// 
			// lblStatus1
			// 
			this.lblStatus1.Caption = "";
			this.lblStatus1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus1.Location = new System.Drawing.Point(65, 56);
			this.lblStatus1.Name = "lblStatus1";
			this.lblStatus1.Size = new System.Drawing.Size(200, 18);
			this.lblStatus1.TabIndex = 7;
			this.lblStatus1.TabStop = false;
			// 
			// lblSpend
			// 
			this.lblSpend.Caption = "";
			this.lblSpend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpend.Location = new System.Drawing.Point(65, 38);
			this.lblSpend.Name = "lblSpend";
			this.lblSpend.Size = new System.Drawing.Size(200, 18);
			this.lblSpend.TabIndex = 5;
			this.lblSpend.TabStop = false;
			// 
			// lblBudget
			// 
			this.lblBudget.Caption = "";
			this.lblBudget.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBudget.Location = new System.Drawing.Point(65, 20);
			this.lblBudget.Name = "lblBudget";
			this.lblBudget.Size = new System.Drawing.Size(200, 18);
			this.lblBudget.TabIndex = 3;
			this.lblBudget.TabStop = false;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Caption = "";
			this.lblStatus.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(50, 3);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(200, 18);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.TabStop = false;
			// 
			// lblResults
			// 
			this.lblResults.Caption = "Results:";
			this.lblResults.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResults.Location = new System.Drawing.Point(-1, 56);
			this.lblResults.Name = "lblResults";
			this.lblResults.Size = new System.Drawing.Size(60, 18);
			this.lblResults.TabIndex = 6;
			this.lblResults.TabStop = false;
			// 
			// lblBudgetCaption
			// 
			this.lblBudgetCaption.Caption = "Budget:";
			this.lblBudgetCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBudgetCaption.Location = new System.Drawing.Point(-1, 20);
			this.lblBudgetCaption.Name = "lblBudgetCaption";
			this.lblBudgetCaption.Size = new System.Drawing.Size(60, 18);
			this.lblBudgetCaption.TabIndex = 2;
			this.lblBudgetCaption.TabStop = false;
			// 
			// lblSpendCaption
			// 
			this.lblSpendCaption.Caption = "Spend:";
			this.lblSpendCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpendCaption.Location = new System.Drawing.Point(-1, 38);
			this.lblSpendCaption.Name = "lblSpendCaption";
			this.lblSpendCaption.Size = new System.Drawing.Size(60, 18);
			this.lblSpendCaption.TabIndex = 4;
			this.lblSpendCaption.TabStop = false;
			// 
			// picLogo
			// 
			this.picLogo.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.FacebookLogo;
			this.picLogo.Location = new System.Drawing.Point(2, 93);
			this.picLogo.Name = "picLogo";
			this.picLogo.Size = new System.Drawing.Size(24, 24);
			this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picLogo.TabIndex = 3;
			this.picLogo.TabStop = false;
			// 
			// FacebookAdvert
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlTop);
			this.Name = "FacebookAdvert";
			this.Size = new System.Drawing.Size(850, 126);
			this.pnlTop.ResumeLayout(false);
			this.grpTopMain.ResumeLayout(false);
			this.grpTopMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
			this.ResumeLayout(false);

		}

		//---------------------------------------------------------------
		private DOVehicleAdvertContainer _vehicleAdvertContainer;

		//---------------------------------------------------------------
		private DOVehicleAdvert _vehicleAdvert;

		//---------------------------------------------------------------
		public override void Bind(DOBase doBase)
		{
			DOVehicleAdvertContainer vehicleAdvertContainer = doBase as DOVehicleAdvertContainer;
			if (vehicleAdvertContainer == null) return;

			try
			{
				IsBinding = true;

				this.VehicleAdvertContainer = vehicleAdvertContainer;

				// The Facebook advert of the container drives every label below.
				this.VehicleAdvert = VehicleAdvertContainer.VehicleAdvertFacebook;

				lblStatus.Caption = VehicleAdvert.StatusCaption;
				lblBudget.Caption = VehicleAdvert.BudgetCaption;
				lblSpend.Caption = VehicleAdvert.SpendCaption;
				lblStatus1.Caption = VehicleAdvert.ResultsCaption;
				lblCosts.Caption = VehicleAdvert.CostsCaption;

				// As in GoogleAdvert, a missing right or a disabled advert turns Configure off,
				// and this Bind never turns it back on.
				if (HasSecurityRight(SecurityRight.VehicleAdvertConfigure) == false)
					btnConfigure.Enabled = false;

				if (vehicleAdvertContainer.IsAdvertEnabled == false)
					btnConfigure.Enabled = false;

			}
			finally
			{
				IsBinding = false;
			}
		}

		private DOVehicleAdvertContainer VehicleAdvertContainer
		{
			get { return this._vehicleAdvertContainer; }
			set { this._vehicleAdvertContainer = value; }
		}

		private DOVehicleAdvert VehicleAdvert
		{
			get { return this._vehicleAdvert; }
			set { this._vehicleAdvert = value; }
		}

		private void btnConfigure_Click(object sender, EventArgs e)
		{
			// After the modal form closes, the same container is rebound so edits made in the form
			// show up.
			FacebookConfigForm frm = new FacebookConfigForm(CurrentUserContext, VehicleAdvertContainer);
			frm.ShowDialog(this);
			Bind(VehicleAdvertContainer);
		}

		private void btnTransHistory_Click(object sender, EventArgs e)
		{
			VehicleAdvertTransForm frm = new VehicleAdvertTransForm(CurrentUserContext, VehicleAdvert);
			frm.ShowDialog(this);
		}
	}

	/// <summary>
	/// Lists the transactions of a single advert in a ViewContainer filled with rows on each Bind.
	/// </summary>
	public class VehicleAdvertTrans : AppViewBase
	{
		#region Component Designer generated code

		private Base.AppGroupBox grpMain;
		private System.Windows.Forms.Panel pnlTop;
		/// <summary>
		/// Its columns come from the definition set in Initialize, and its rows from Bind.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer viewContainer;
		private System.Windows.Forms.Panel pnlViewHolder;
		private System.ComponentModel.IContainer components;

#endregion

		public VehicleAdvertTrans()
		{
			InitializeComponent();
		}

		//---------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		//---------------------------------------------------------------
		private void InitializeComponent()
		{
			this.grpMain = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.pnlViewHolder = new System.Windows.Forms.Panel();
			this.viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.grpMain.SuspendLayout();
			this.pnlViewHolder.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpMain
			// 
			this.grpMain.Controls.Add(this.pnlViewHolder);
			this.grpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpMain.Location = new System.Drawing.Point(0, 0);
			this.grpMain.Name = "grpMain";
			this.grpMain.Size = new System.Drawing.Size(850, 418);
			this.grpMain.TabIndex = 0;
			this.grpMain.TabStop = false;
			this.grpMain.Text = "Transaction History";
			// 
			// pnlViewHolder
			// 
			this.pnlViewHolder.Controls.Add(this.viewContainer);
			this.pnlViewHolder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlViewHolder.Location = new System.Drawing.Point(3, 16);
			this.pnlViewHolder.Name = "pnlViewHolder";
			this.pnlViewHolder.Padding = new System.Windows.Forms.Padding(3);
			this.pnlViewHolder.Size = new System.Drawing.Size(844, 399);
			this.pnlViewHolder.TabIndex = 0;
			// 
			// viewContainer
			// 
			this.viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewContainer.Location = new System.Drawing.Point(3, 3);
			this.viewContainer.Name = "viewContainer";
			this.viewContainer.Size = new System.Drawing.Size(838, 393);
			this.viewContainer.TabIndex = 0;
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.grpMain);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(850, 418);
			this.pnlTop.TabIndex = 0;
			// 
			// VehicleAdvertTrans
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlTop);
			this.Name = "VehicleAdvertTrans";
			this.Size = new System.Drawing.Size(850, 418);
			this.grpMain.ResumeLayout(false);
			this.pnlViewHolder.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		//---------------------------------------------------------------
		public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			// The base Initialize runs first, then the container is set up from the
			// VehicleAdvertTrans package definition by class code.
			viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, PackageDefinition.VehicleAdvertTrans, null);
		}

		//---------------------------------------------------------------
		public override void Bind(DOBase doBase)
		{
			DOVehicleAdvert doVehicleAdvert = doBase as DOVehicleAdvert;
			// Input that is not a DOVehicleAdvert leaves the rows shown so far unchanged.
			if (doVehicleAdvert != null)
			{
				// The vehicle business facade for the current user fetches this advert's
				// transactions, and RefreshView replaces the shown rows with them.
				DOBaseCollection tranCol = GetBFVehicle(CurrentUserContext).SelectVehicleAdvertTrans(doVehicleAdvert);
				viewContainer.RefreshView(tranCol);
			}
		}
	}
}
