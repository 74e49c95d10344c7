namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public partial class PassengerVehicleSummary
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelDetailsRight = new System.Windows.Forms.Panel();
            this.panelBlank = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panelAppraisedBy = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.lblAppraisedBy = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblAppraisedByCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panelCompany = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCompanyContents = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblCompanyCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelFuelSaver = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFuelSaver = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFuelSaverCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelPurchaseHistory = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblPurchaseHistory = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblPurchaseHistoryCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelCOFExpiry = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblCOFExp = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblCOFExpCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelRegoExpiry = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblRegoExp = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblRegoExpCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelRego = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblRego = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblRegoCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelVIN = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVIN = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblVINCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelDetailsLeft = new System.Windows.Forms.Panel();
            this.panelSale = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.linkSale = new System.Windows.Forms.LinkLabel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.lblSaleCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelFuelType = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.lblFuelType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFuelTypeCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelTransmission = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.lblTransmission = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblTransmissionCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelEngineSize = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.lblEngineSize = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblEngineSizeCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelColorInt = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panelColorIntContents = new System.Windows.Forms.Panel();
            this.lblColorInt1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelColorInt1 = new System.Windows.Forms.Panel();
            this.pnlColorInt1 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.lblColorIntCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelColorExt = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panelColorExtContents = new System.Windows.Forms.Panel();
            this.lblColor1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelColor1 = new System.Windows.Forms.Panel();
            this.pnlColor1 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.lblColorExtCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelSeat = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblSeat = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSeatCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelOdometer = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblOdometer = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblOdometerCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelDoorBody = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.lblDoorBody = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblDoorBodyCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.pnlStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.lblStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblVehicleDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblRetailPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1Right = new System.Windows.Forms.Panel();
            this.panelImage = new System.Windows.Forms.Panel();
            this.pictureImage = new System.Windows.Forms.PictureBox();
            this.panelContent = new System.Windows.Forms.Panel();
            this.lblFeatureContents = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFeatureCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel1.SuspendLayout();
            this.panelDetailsRight.SuspendLayout();
            this.panelAppraisedBy.SuspendLayout();
            this.panelCompany.SuspendLayout();
            this.panelFuelSaver.SuspendLayout();
            this.panelPurchaseHistory.SuspendLayout();
            this.panelCOFExpiry.SuspendLayout();
            this.panelRegoExpiry.SuspendLayout();
            this.panelRego.SuspendLayout();
            this.panelVIN.SuspendLayout();
            this.panelDetailsLeft.SuspendLayout();
            this.panelSale.SuspendLayout();
            this.panelFuelType.SuspendLayout();
            this.panelTransmission.SuspendLayout();
            this.panelEngineSize.SuspendLayout();
            this.panelColorInt.SuspendLayout();
            this.panelColorIntContents.SuspendLayout();
            this.panelColorInt1.SuspendLayout();
            this.panelColorExt.SuspendLayout();
            this.panelColorExtContents.SuspendLayout();
            this.panelColor1.SuspendLayout();
            this.panelSeat.SuspendLayout();
            this.panelOdometer.SuspendLayout();
            this.panelDoorBody.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.panel1Right.SuspendLayout();
            this.panelImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).BeginInit();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelDetailsRight);
            this.panel1.Controls.Add(this.panelDetailsLeft);
            this.panel1.Controls.Add(this.panelHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(652, 364);
            this.panel1.TabIndex = 0;
            // 
            // panelDetailsRight
            // 
            this.panelDetailsRight.Controls.Add(this.panelBlank);
            this.panelDetailsRight.Controls.Add(this.panelAppraisedBy);
            this.panelDetailsRight.Controls.Add(this.panelCompany);
            this.panelDetailsRight.Controls.Add(this.panelFuelSaver);
            this.panelDetailsRight.Controls.Add(this.panelPurchaseHistory);
            this.panelDetailsRight.Controls.Add(this.panelCOFExpiry);
            this.panelDetailsRight.Controls.Add(this.panelRegoExpiry);
            this.panelDetailsRight.Controls.Add(this.panelRego);
            this.panelDetailsRight.Controls.Add(this.panelVIN);
            this.panelDetailsRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetailsRight.Location = new System.Drawing.Point(300, 88);
            this.panelDetailsRight.Name = "panelDetailsRight";
            this.panelDetailsRight.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.panelDetailsRight.Size = new System.Drawing.Size(352, 276);
            this.panelDetailsRight.TabIndex = 2;
            // 
            // panelBlank
            // 
            this.panelBlank.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelBlank.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBlank.Location = new System.Drawing.Point(25, 240);
            this.panelBlank.Name = "panelBlank";
            this.panelBlank.Size = new System.Drawing.Size(327, 30);
            this.panelBlank.TabIndex = 8;
            // 
            // panelAppraisedBy
            // 
            this.panelAppraisedBy.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelAppraisedBy.Controls.Add(this.lblAppraisedBy);
            this.panelAppraisedBy.Controls.Add(this.lblAppraisedByCaption);
            this.panelAppraisedBy.Controls.Add(this.panel9);
            this.panelAppraisedBy.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAppraisedBy.Location = new System.Drawing.Point(25, 210);
            this.panelAppraisedBy.Name = "panelAppraisedBy";
            this.panelAppraisedBy.Size = new System.Drawing.Size(327, 30);
            this.panelAppraisedBy.TabIndex = 7;
            // 
            // lblAppraisedBy
            // 
            this.lblAppraisedBy.BackColor = System.Drawing.Color.Transparent;
            this.lblAppraisedBy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblAppraisedBy.Location = new System.Drawing.Point(94, 8);
            this.lblAppraisedBy.Name = "lblAppraisedBy";
            this.lblAppraisedBy.Size = new System.Drawing.Size(188, 20);
            this.lblAppraisedBy.TabIndex = 28;
            this.lblAppraisedBy.TabStop = false;
            // 
            // lblAppraisedByCaption
            // 
            this.lblAppraisedByCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblAppraisedByCaption.Caption = "Approved";
            this.lblAppraisedByCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblAppraisedByCaption.Location = new System.Drawing.Point(0, 8);
            this.lblAppraisedByCaption.Name = "lblAppraisedByCaption";
            this.lblAppraisedByCaption.Size = new System.Drawing.Size(88, 20);
            this.lblAppraisedByCaption.TabIndex = 27;
            this.lblAppraisedByCaption.TabStop = false;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(0, 29);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(327, 1);
            this.panel9.TabIndex = 26;
            // 
            // panelCompany
            // 
            this.panelCompany.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelCompany.Controls.Add(this.panel8);
            this.panelCompany.Controls.Add(this.lblCompanyContents);
            this.panelCompany.Controls.Add(this.lblCompanyCaption);
            this.panelCompany.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCompany.Location = new System.Drawing.Point(25, 180);
            this.panelCompany.Name = "panelCompany";
            this.panelCompany.Size = new System.Drawing.Size(327, 30);
            this.panelCompany.TabIndex = 6;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 29);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(327, 1);
            this.panel8.TabIndex = 26;
            // 
            // lblCompanyContents
            // 
            this.lblCompanyContents.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCompanyContents.Location = new System.Drawing.Point(94, 8);
            this.lblCompanyContents.Name = "lblCompanyContents";
            this.lblCompanyContents.Size = new System.Drawing.Size(188, 20);
            this.lblCompanyContents.TabIndex = 25;
            this.lblCompanyContents.TabStop = false;
            // 
            // lblCompanyCaption
            // 
            this.lblCompanyCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCompanyCaption.Caption = "";
            this.lblCompanyCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblCompanyCaption.Location = new System.Drawing.Point(0, 8);
            this.lblCompanyCaption.Name = "lblCompanyCaption";
            this.lblCompanyCaption.Size = new System.Drawing.Size(88, 20);
            this.lblCompanyCaption.TabIndex = 24;
            this.lblCompanyCaption.TabStop = false;
            // 
            // panelFuelSaver
            // 
            this.panelFuelSaver.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelFuelSaver.Controls.Add(this.panel7);
            this.panelFuelSaver.Controls.Add(this.lblFuelSaver);
            this.panelFuelSaver.Controls.Add(this.lblFuelSaverCaption);
            this.panelFuelSaver.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFuelSaver.Location = new System.Drawing.Point(25, 150);
            this.panelFuelSaver.Name = "panelFuelSaver";
            this.panelFuelSaver.Size = new System.Drawing.Size(327, 30);
            this.panelFuelSaver.TabIndex = 5;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 29);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(327, 1);
            this.panel7.TabIndex = 26;
            // 
            // lblFuelSaver
            // 
            this.lblFuelSaver.BackColor = System.Drawing.Color.Transparent;
            this.lblFuelSaver.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblFuelSaver.Location = new System.Drawing.Point(94, 8);
            this.lblFuelSaver.Name = "lblFuelSaver";
            this.lblFuelSaver.Size = new System.Drawing.Size(188, 20);
            this.lblFuelSaver.TabIndex = 25;
            this.lblFuelSaver.TabStop = false;
            // 
            // lblFuelSaverCaption
            // 
            this.lblFuelSaverCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFuelSaverCaption.Caption = "";
            this.lblFuelSaverCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblFuelSaverCaption.Location = new System.Drawing.Point(0, 8);
            this.lblFuelSaverCaption.Name = "lblFuelSaverCaption";
            this.lblFuelSaverCaption.Size = new System.Drawing.Size(88, 20);
            this.lblFuelSaverCaption.TabIndex = 24;
            this.lblFuelSaverCaption.TabStop = false;
            // 
            // panelPurchaseHistory
            // 
            this.panelPurchaseHistory.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelPurchaseHistory.Controls.Add(this.panel6);
            this.panelPurchaseHistory.Controls.Add(this.lblPurchaseHistory);
            this.panelPurchaseHistory.Controls.Add(this.lblPurchaseHistoryCaption);
            this.panelPurchaseHistory.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPurchaseHistory.Location = new System.Drawing.Point(25, 120);
            this.panelPurchaseHistory.Name = "panelPurchaseHistory";
            this.panelPurchaseHistory.Size = new System.Drawing.Size(327, 30);
            this.panelPurchaseHistory.TabIndex = 4;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 29);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(327, 1);
            this.panel6.TabIndex = 26;
            // 
            // lblPurchaseHistory
            // 
            this.lblPurchaseHistory.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseHistory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblPurchaseHistory.Location = new System.Drawing.Point(94, 8);
            this.lblPurchaseHistory.Name = "lblPurchaseHistory";
            this.lblPurchaseHistory.Size = new System.Drawing.Size(188, 20);
            this.lblPurchaseHistory.TabIndex = 25;
            this.lblPurchaseHistory.TabStop = false;
            // 
            // lblPurchaseHistoryCaption
            // 
            this.lblPurchaseHistoryCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblPurchaseHistoryCaption.Caption = "";
            this.lblPurchaseHistoryCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblPurchaseHistoryCaption.Location = new System.Drawing.Point(0, 8);
            this.lblPurchaseHistoryCaption.Name = "lblPurchaseHistoryCaption";
            this.lblPurchaseHistoryCaption.Size = new System.Drawing.Size(88, 20);
            this.lblPurchaseHistoryCaption.TabIndex = 24;
            this.lblPurchaseHistoryCaption.TabStop = false;
            // 
            // panelCOFExpiry
            // 
            this.panelCOFExpiry.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelCOFExpiry.Controls.Add(this.panel5);
            this.panelCOFExpiry.Controls.Add(this.lblCOFExp);
            this.panelCOFExpiry.Controls.Add(this.lblCOFExpCaption);
            this.panelCOFExpiry.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCOFExpiry.Location = new System.Drawing.Point(25, 90);
            this.panelCOFExpiry.Name = "panelCOFExpiry";
            this.panelCOFExpiry.Size = new System.Drawing.Size(327, 30);
            this.panelCOFExpiry.TabIndex = 3;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 29);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(327, 1);
            this.panel5.TabIndex = 26;
            // 
            // lblCOFExp
            // 
            this.lblCOFExp.BackColor = System.Drawing.Color.Transparent;
            this.lblCOFExp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCOFExp.Location = new System.Drawing.Point(94, 8);
            this.lblCOFExp.Name = "lblCOFExp";
            this.lblCOFExp.Size = new System.Drawing.Size(188, 20);
            this.lblCOFExp.TabIndex = 25;
            this.lblCOFExp.TabStop = false;
            // 
            // lblCOFExpCaption
            // 
            this.lblCOFExpCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCOFExpCaption.Caption = "CofExpiry";
            this.lblCOFExpCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblCOFExpCaption.Location = new System.Drawing.Point(0, 8);
            this.lblCOFExpCaption.Name = "lblCOFExpCaption";
            this.lblCOFExpCaption.Size = new System.Drawing.Size(88, 20);
            this.lblCOFExpCaption.TabIndex = 24;
            this.lblCOFExpCaption.TabStop = false;
            // 
            // panelRegoExpiry
            // 
            this.panelRegoExpiry.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelRegoExpiry.Controls.Add(this.panel4);
            this.panelRegoExpiry.Controls.Add(this.lblRegoExp);
            this.panelRegoExpiry.Controls.Add(this.lblRegoExpCaption);
            this.panelRegoExpiry.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRegoExpiry.Location = new System.Drawing.Point(25, 60);
            this.panelRegoExpiry.Name = "panelRegoExpiry";
            this.panelRegoExpiry.Size = new System.Drawing.Size(327, 30);
            this.panelRegoExpiry.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(327, 1);
            this.panel4.TabIndex = 26;
            // 
            // lblRegoExp
            // 
            this.lblRegoExp.BackColor = System.Drawing.Color.Transparent;
            this.lblRegoExp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblRegoExp.Location = new System.Drawing.Point(94, 8);
            this.lblRegoExp.Name = "lblRegoExp";
            this.lblRegoExp.Size = new System.Drawing.Size(188, 20);
            this.lblRegoExp.TabIndex = 25;
            this.lblRegoExp.TabStop = false;
            // 
            // lblRegoExpCaption
            // 
            this.lblRegoExpCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblRegoExpCaption.Caption = "RegistrationExpiry";
            this.lblRegoExpCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblRegoExpCaption.Location = new System.Drawing.Point(0, 8);
            this.lblRegoExpCaption.Name = "lblRegoExpCaption";
            this.lblRegoExpCaption.Size = new System.Drawing.Size(88, 20);
            this.lblRegoExpCaption.TabIndex = 24;
            this.lblRegoExpCaption.TabStop = false;
            // 
            // panelRego
            // 
            this.panelRego.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelRego.Controls.Add(this.panel3);
            this.panelRego.Controls.Add(this.lblRego);
            this.panelRego.Controls.Add(this.lblRegoCaption);
            this.panelRego.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRego.Location = new System.Drawing.Point(25, 30);
            this.panelRego.Name = "panelRego";
            this.panelRego.Size = new System.Drawing.Size(327, 30);
            this.panelRego.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(327, 1);
            this.panel3.TabIndex = 27;
            // 
            // lblRego
            // 
            this.lblRego.BackColor = System.Drawing.Color.Transparent;
            this.lblRego.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblRego.Location = new System.Drawing.Point(94, 8);
            this.lblRego.Name = "lblRego";
            this.lblRego.Size = new System.Drawing.Size(188, 20);
            this.lblRego.TabIndex = 25;
            this.lblRego.TabStop = false;
            // 
            // lblRegoCaption
            // 
            this.lblRegoCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblRegoCaption.Caption = "Rego";
            this.lblRegoCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblRegoCaption.Location = new System.Drawing.Point(0, 8);
            this.lblRegoCaption.Name = "lblRegoCaption";
            this.lblRegoCaption.Size = new System.Drawing.Size(88, 20);
            this.lblRegoCaption.TabIndex = 24;
            this.lblRegoCaption.TabStop = false;
            // 
            // panelVIN
            // 
            this.panelVIN.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelVIN.Controls.Add(this.panel2);
            this.panelVIN.Controls.Add(this.lblVIN);
            this.panelVIN.Controls.Add(this.lblVINCaption);
            this.panelVIN.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVIN.Location = new System.Drawing.Point(25, 0);
            this.panelVIN.Name = "panelVIN";
            this.panelVIN.Size = new System.Drawing.Size(327, 30);
            this.panelVIN.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(327, 1);
            this.panel2.TabIndex = 27;
            // 
            // lblVIN
            // 
            this.lblVIN.BackColor = System.Drawing.Color.Transparent;
            this.lblVIN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblVIN.Location = new System.Drawing.Point(94, 8);
            this.lblVIN.Name = "lblVIN";
            this.lblVIN.Size = new System.Drawing.Size(188, 20);
            this.lblVIN.TabIndex = 25;
            this.lblVIN.TabStop = false;
            // 
            // lblVINCaption
            // 
            this.lblVINCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblVINCaption.Caption = "VIN";
            this.lblVINCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblVINCaption.Location = new System.Drawing.Point(0, 8);
            this.lblVINCaption.Name = "lblVINCaption";
            this.lblVINCaption.Size = new System.Drawing.Size(88, 20);
            this.lblVINCaption.TabIndex = 24;
            this.lblVINCaption.TabStop = false;
            // 
            // panelDetailsLeft
            // 
            this.panelDetailsLeft.Controls.Add(this.panelSale);
            this.panelDetailsLeft.Controls.Add(this.panelFuelType);
            this.panelDetailsLeft.Controls.Add(this.panelTransmission);
            this.panelDetailsLeft.Controls.Add(this.panelEngineSize);
            this.panelDetailsLeft.Controls.Add(this.panelColorInt);
            this.panelDetailsLeft.Controls.Add(this.panelColorExt);
            this.panelDetailsLeft.Controls.Add(this.panelSeat);
            this.panelDetailsLeft.Controls.Add(this.panelOdometer);
            this.panelDetailsLeft.Controls.Add(this.panelDoorBody);
            this.panelDetailsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDetailsLeft.Location = new System.Drawing.Point(0, 88);
            this.panelDetailsLeft.Name = "panelDetailsLeft";
            this.panelDetailsLeft.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.panelDetailsLeft.Size = new System.Drawing.Size(300, 276);
            this.panelDetailsLeft.TabIndex = 1;
            // 
            // panelSale
            // 
            this.panelSale.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelSale.Controls.Add(this.linkSale);
            this.panelSale.Controls.Add(this.panel18);
            this.panelSale.Controls.Add(this.lblSaleCaption);
            this.panelSale.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSale.Location = new System.Drawing.Point(25, 240);
            this.panelSale.Name = "panelSale";
            this.panelSale.Size = new System.Drawing.Size(275, 30);
            this.panelSale.TabIndex = 8;
            // 
            // linkSale
            // 
            this.linkSale.AutoSize = true;
            this.linkSale.Location = new System.Drawing.Point(94, 8);
            this.linkSale.Name = "linkSale";
            this.linkSale.Size = new System.Drawing.Size(0, 13);
            this.linkSale.TabIndex = 28;
            this.linkSale.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkSale.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(0, 29);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(275, 1);
            this.panel18.TabIndex = 26;
            // 
            // lblSaleCaption
            // 
            this.lblSaleCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSaleCaption.Caption = "";
            this.lblSaleCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblSaleCaption.Location = new System.Drawing.Point(0, 8);
            this.lblSaleCaption.Name = "lblSaleCaption";
            this.lblSaleCaption.Size = new System.Drawing.Size(88, 20);
            this.lblSaleCaption.TabIndex = 24;
            this.lblSaleCaption.TabStop = false;
            // 
            // panelFuelType
            // 
            this.panelFuelType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelFuelType.Controls.Add(this.panel17);
            this.panelFuelType.Controls.Add(this.lblFuelType);
            this.panelFuelType.Controls.Add(this.lblFuelTypeCaption);
            this.panelFuelType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFuelType.Location = new System.Drawing.Point(25, 210);
            this.panelFuelType.Name = "panelFuelType";
            this.panelFuelType.Size = new System.Drawing.Size(275, 30);
            this.panelFuelType.TabIndex = 7;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel17.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel17.Location = new System.Drawing.Point(0, 29);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(275, 1);
            this.panel17.TabIndex = 26;
            // 
            // lblFuelType
            // 
            this.lblFuelType.BackColor = System.Drawing.Color.Transparent;
            this.lblFuelType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblFuelType.Location = new System.Drawing.Point(94, 8);
            this.lblFuelType.Name = "lblFuelType";
            this.lblFuelType.Size = new System.Drawing.Size(180, 20);
            this.lblFuelType.TabIndex = 25;
            this.lblFuelType.TabStop = false;
            // 
            // lblFuelTypeCaption
            // 
            this.lblFuelTypeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFuelTypeCaption.Caption = "Fuel Type";
            this.lblFuelTypeCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblFuelTypeCaption.Location = new System.Drawing.Point(0, 8);
            this.lblFuelTypeCaption.Name = "lblFuelTypeCaption";
            this.lblFuelTypeCaption.Size = new System.Drawing.Size(88, 20);
            this.lblFuelTypeCaption.TabIndex = 24;
            this.lblFuelTypeCaption.TabStop = false;
            // 
            // panelTransmission
            // 
            this.panelTransmission.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelTransmission.Controls.Add(this.panel16);
            this.panelTransmission.Controls.Add(this.lblTransmission);
            this.panelTransmission.Controls.Add(this.lblTransmissionCaption);
            this.panelTransmission.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTransmission.Location = new System.Drawing.Point(25, 180);
            this.panelTransmission.Name = "panelTransmission";
            this.panelTransmission.Size = new System.Drawing.Size(275, 30);
            this.panelTransmission.TabIndex = 6;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel16.Location = new System.Drawing.Point(0, 29);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(275, 1);
            this.panel16.TabIndex = 26;
            // 
            // lblTransmission
            // 
            this.lblTransmission.BackColor = System.Drawing.Color.Transparent;
            this.lblTransmission.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTransmission.Location = new System.Drawing.Point(94, 8);
            this.lblTransmission.Name = "lblTransmission";
            this.lblTransmission.Size = new System.Drawing.Size(180, 20);
            this.lblTransmission.TabIndex = 25;
            this.lblTransmission.TabStop = false;
            // 
            // lblTransmissionCaption
            // 
            this.lblTransmissionCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblTransmissionCaption.Caption = "Transmission";
            this.lblTransmissionCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblTransmissionCaption.Location = new System.Drawing.Point(0, 8);
            this.lblTransmissionCaption.Name = "lblTransmissionCaption";
            this.lblTransmissionCaption.Size = new System.Drawing.Size(88, 20);
            this.lblTransmissionCaption.TabIndex = 24;
            this.lblTransmissionCaption.TabStop = false;
            // 
            // panelEngineSize
            // 
            this.panelEngineSize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelEngineSize.Controls.Add(this.panel15);
            this.panelEngineSize.Controls.Add(this.lblEngineSize);
            this.panelEngineSize.Controls.Add(this.lblEngineSizeCaption);
            this.panelEngineSize.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEngineSize.Location = new System.Drawing.Point(25, 150);
            this.panelEngineSize.Name = "panelEngineSize";
            this.panelEngineSize.Size = new System.Drawing.Size(275, 30);
            this.panelEngineSize.TabIndex = 5;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel15.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel15.Location = new System.Drawing.Point(0, 29);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(275, 1);
            this.panel15.TabIndex = 26;
            // 
            // lblEngineSize
            // 
            this.lblEngineSize.BackColor = System.Drawing.Color.Transparent;
            this.lblEngineSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblEngineSize.Location = new System.Drawing.Point(94, 8);
            this.lblEngineSize.Name = "lblEngineSize";
            this.lblEngineSize.Size = new System.Drawing.Size(180, 20);
            this.lblEngineSize.TabIndex = 25;
            this.lblEngineSize.TabStop = false;
            // 
            // lblEngineSizeCaption
            // 
            this.lblEngineSizeCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblEngineSizeCaption.Caption = "Engine Size";
            this.lblEngineSizeCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblEngineSizeCaption.Location = new System.Drawing.Point(0, 8);
            this.lblEngineSizeCaption.Name = "lblEngineSizeCaption";
            this.lblEngineSizeCaption.Size = new System.Drawing.Size(88, 20);
            this.lblEngineSizeCaption.TabIndex = 24;
            this.lblEngineSizeCaption.TabStop = false;
            // 
            // panelColorInt
            // 
            this.panelColorInt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelColorInt.Controls.Add(this.panelColorIntContents);
            this.panelColorInt.Controls.Add(this.panel14);
            this.panelColorInt.Controls.Add(this.lblColorIntCaption);
            this.panelColorInt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelColorInt.Location = new System.Drawing.Point(25, 120);
            this.panelColorInt.Name = "panelColorInt";
            this.panelColorInt.Size = new System.Drawing.Size(275, 30);
            this.panelColorInt.TabIndex = 4;
            // 
            // panelColorIntContents
            // 
            this.panelColorIntContents.Controls.Add(this.lblColorInt1);
            this.panelColorIntContents.Controls.Add(this.panelColorInt1);
            this.panelColorIntContents.Location = new System.Drawing.Point(94, 8);
            this.panelColorIntContents.Name = "panelColorIntContents";
            this.panelColorIntContents.Size = new System.Drawing.Size(180, 20);
            this.panelColorIntContents.TabIndex = 29;
            // 
            // lblColorInt1
            // 
            this.lblColorInt1.BackColor = System.Drawing.Color.Transparent;
            this.lblColorInt1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColorInt1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblColorInt1.Location = new System.Drawing.Point(24, 0);
            this.lblColorInt1.Name = "lblColorInt1";
            this.lblColorInt1.Size = new System.Drawing.Size(156, 20);
            this.lblColorInt1.TabIndex = 25;
            this.lblColorInt1.TabStop = false;
            // 
            // panelColorInt1
            // 
            this.panelColorInt1.Controls.Add(this.pnlColorInt1);
            this.panelColorInt1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelColorInt1.Location = new System.Drawing.Point(0, 0);
            this.panelColorInt1.Name = "panelColorInt1";
            this.panelColorInt1.Size = new System.Drawing.Size(24, 20);
            this.panelColorInt1.TabIndex = 26;
            // 
            // pnlColorInt1
            // 
            this.pnlColorInt1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColorInt1.Location = new System.Drawing.Point(0, 0);
            this.pnlColorInt1.Name = "pnlColorInt1";
            this.pnlColorInt1.Size = new System.Drawing.Size(16, 16);
            this.pnlColorInt1.TabIndex = 27;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Location = new System.Drawing.Point(0, 29);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(275, 1);
            this.panel14.TabIndex = 26;
            // 
            // lblColorIntCaption
            // 
            this.lblColorIntCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblColorIntCaption.Caption = "";
            this.lblColorIntCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblColorIntCaption.Location = new System.Drawing.Point(0, 8);
            this.lblColorIntCaption.Name = "lblColorIntCaption";
            this.lblColorIntCaption.Size = new System.Drawing.Size(88, 20);
            this.lblColorIntCaption.TabIndex = 24;
            this.lblColorIntCaption.TabStop = false;
            // 
            // panelColorExt
            // 
            this.panelColorExt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelColorExt.Controls.Add(this.panelColorExtContents);
            this.panelColorExt.Controls.Add(this.panel13);
            this.panelColorExt.Controls.Add(this.lblColorExtCaption);
            this.panelColorExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelColorExt.Location = new System.Drawing.Point(25, 90);
            this.panelColorExt.Name = "panelColorExt";
            this.panelColorExt.Size = new System.Drawing.Size(275, 30);
            this.panelColorExt.TabIndex = 3;
            // 
            // panelColorExtContents
            // 
            this.panelColorExtContents.Controls.Add(this.lblColor1);
            this.panelColorExtContents.Controls.Add(this.panelColor1);
            this.panelColorExtContents.Location = new System.Drawing.Point(94, 8);
            this.panelColorExtContents.Name = "panelColorExtContents";
            this.panelColorExtContents.Size = new System.Drawing.Size(180, 20);
            this.panelColorExtContents.TabIndex = 28;
            // 
            // lblColor1
            // 
            this.lblColor1.BackColor = System.Drawing.Color.Transparent;
            this.lblColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColor1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblColor1.Location = new System.Drawing.Point(24, 0);
            this.lblColor1.Name = "lblColor1";
            this.lblColor1.Size = new System.Drawing.Size(156, 20);
            this.lblColor1.TabIndex = 25;
            this.lblColor1.TabStop = false;
            // 
            // panelColor1
            // 
            this.panelColor1.Controls.Add(this.pnlColor1);
            this.panelColor1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelColor1.Location = new System.Drawing.Point(0, 0);
            this.panelColor1.Name = "panelColor1";
            this.panelColor1.Size = new System.Drawing.Size(24, 20);
            this.panelColor1.TabIndex = 26;
            // 
            // pnlColor1
            // 
            this.pnlColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlColor1.Location = new System.Drawing.Point(0, 0);
            this.pnlColor1.Name = "pnlColor1";
            this.pnlColor1.Size = new System.Drawing.Size(16, 16);
            this.pnlColor1.TabIndex = 8;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel13.Location = new System.Drawing.Point(0, 29);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(275, 1);
            this.panel13.TabIndex = 26;
            // 
            // lblColorExtCaption
            // 
            this.lblColorExtCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblColorExtCaption.Caption = "";
            this.lblColorExtCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblColorExtCaption.Location = new System.Drawing.Point(0, 8);
            this.lblColorExtCaption.Name = "lblColorExtCaption";
            this.lblColorExtCaption.Size = new System.Drawing.Size(88, 20);
            this.lblColorExtCaption.TabIndex = 24;
            this.lblColorExtCaption.TabStop = false;
            // 
            // panelSeat
            // 
            this.panelSeat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelSeat.Controls.Add(this.panel12);
            this.panelSeat.Controls.Add(this.lblSeat);
            this.panelSeat.Controls.Add(this.lblSeatCaption);
            this.panelSeat.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeat.Location = new System.Drawing.Point(25, 60);
            this.panelSeat.Name = "panelSeat";
            this.panelSeat.Size = new System.Drawing.Size(275, 30);
            this.panelSeat.TabIndex = 2;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 29);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(275, 1);
            this.panel12.TabIndex = 26;
            // 
            // lblSeat
            // 
            this.lblSeat.BackColor = System.Drawing.Color.Transparent;
            this.lblSeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblSeat.Location = new System.Drawing.Point(94, 8);
            this.lblSeat.Name = "lblSeat";
            this.lblSeat.Size = new System.Drawing.Size(180, 20);
            this.lblSeat.TabIndex = 25;
            this.lblSeat.TabStop = false;
            // 
            // lblSeatCaption
            // 
            this.lblSeatCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblSeatCaption.Caption = "";
            this.lblSeatCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblSeatCaption.Location = new System.Drawing.Point(0, 8);
            this.lblSeatCaption.Name = "lblSeatCaption";
            this.lblSeatCaption.Size = new System.Drawing.Size(88, 20);
            this.lblSeatCaption.TabIndex = 24;
            this.lblSeatCaption.TabStop = false;
            // 
            // panelOdometer
            // 
            this.panelOdometer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelOdometer.Controls.Add(this.panel11);
            this.panelOdometer.Controls.Add(this.lblOdometer);
            this.panelOdometer.Controls.Add(this.lblOdometerCaption);
            this.panelOdometer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOdometer.Location = new System.Drawing.Point(25, 30);
            this.panelOdometer.Name = "panelOdometer";
            this.panelOdometer.Size = new System.Drawing.Size(275, 30);
            this.panelOdometer.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(0, 29);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(275, 1);
            this.panel11.TabIndex = 26;
            // 
            // lblOdometer
            // 
            this.lblOdometer.BackColor = System.Drawing.Color.Transparent;
            this.lblOdometer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblOdometer.Location = new System.Drawing.Point(94, 8);
            this.lblOdometer.Name = "lblOdometer";
            this.lblOdometer.Size = new System.Drawing.Size(180, 20);
            this.lblOdometer.TabIndex = 25;
            this.lblOdometer.TabStop = false;
            // 
            // lblOdometerCaption
            // 
            this.lblOdometerCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblOdometerCaption.Caption = "Odometer";
            this.lblOdometerCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblOdometerCaption.Location = new System.Drawing.Point(0, 8);
            this.lblOdometerCaption.Name = "lblOdometerCaption";
            this.lblOdometerCaption.Size = new System.Drawing.Size(88, 20);
            this.lblOdometerCaption.TabIndex = 24;
            this.lblOdometerCaption.TabStop = false;
            // 
            // panelDoorBody
            // 
            this.panelDoorBody.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panelDoorBody.Controls.Add(this.panel10);
            this.panelDoorBody.Controls.Add(this.lblDoorBody);
            this.panelDoorBody.Controls.Add(this.lblDoorBodyCaption);
            this.panelDoorBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDoorBody.Location = new System.Drawing.Point(25, 0);
            this.panelDoorBody.Name = "panelDoorBody";
            this.panelDoorBody.Size = new System.Drawing.Size(275, 30);
            this.panelDoorBody.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(174)))));
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 29);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(275, 1);
            this.panel10.TabIndex = 26;
            // 
            // lblDoorBody
            // 
            this.lblDoorBody.BackColor = System.Drawing.Color.Transparent;
            this.lblDoorBody.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDoorBody.Location = new System.Drawing.Point(94, 8);
            this.lblDoorBody.Name = "lblDoorBody";
            this.lblDoorBody.Size = new System.Drawing.Size(180, 20);
            this.lblDoorBody.TabIndex = 25;
            this.lblDoorBody.TabStop = false;
            // 
            // lblDoorBodyCaption
            // 
            this.lblDoorBodyCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblDoorBodyCaption.Caption = "Door Body";
            this.lblDoorBodyCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblDoorBodyCaption.Location = new System.Drawing.Point(0, 8);
            this.lblDoorBodyCaption.Name = "lblDoorBodyCaption";
            this.lblDoorBodyCaption.Size = new System.Drawing.Size(88, 20);
            this.lblDoorBodyCaption.TabIndex = 24;
            this.lblDoorBodyCaption.TabStop = false;
            // 
            // panelHeader
            // 
            this.panelHeader.BackgroundImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.dmis_top_watermark;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelHeader.Controls.Add(this.pnlStatus);
            this.panelHeader.Controls.Add(this.lblStockNo);
            this.panelHeader.Controls.Add(this.lblVehicleDescription);
            this.panelHeader.Controls.Add(this.lblRetailPrice);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(652, 88);
            this.panelHeader.TabIndex = 0;
            // 
            // pnlStatus
            // 
            this.pnlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStatus.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlStatus.BorderColor = System.Drawing.Color.Black;
            this.pnlStatus.Controls.Add(this.lblStatus);
            this.pnlStatus.Curvature = 8;
            this.pnlStatus.Location = new System.Drawing.Point(466, 10);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(140, 26);
            this.pnlStatus.TabIndex = 25;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new System.Windows.Forms.Padding(4);
            this.lblStatus.Size = new System.Drawing.Size(140, 26);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.TabStop = false;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStockNo
            // 
            this.lblStockNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStockNo.BackColor = System.Drawing.Color.Transparent;
            this.lblStockNo.Caption = "StockNo";
            this.lblStockNo.Location = new System.Drawing.Point(466, 42);
            this.lblStockNo.Name = "lblStockNo";
            this.lblStockNo.Size = new System.Drawing.Size(140, 26);
            this.lblStockNo.TabIndex = 3;
            this.lblStockNo.TabStop = false;
            this.lblStockNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVehicleDescription
            // 
            this.lblVehicleDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVehicleDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblVehicleDescription.Location = new System.Drawing.Point(20, 10);
            this.lblVehicleDescription.Name = "lblVehicleDescription";
            this.lblVehicleDescription.Size = new System.Drawing.Size(440, 40);
            this.lblVehicleDescription.TabIndex = 0;
            this.lblVehicleDescription.TabStop = false;
            // 
            // lblRetailPrice
            // 
            this.lblRetailPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblRetailPrice.Caption = "RetailPrice";
            this.lblRetailPrice.Location = new System.Drawing.Point(25, 56);
            this.lblRetailPrice.Name = "lblRetailPrice";
            this.lblRetailPrice.Size = new System.Drawing.Size(274, 26);
            this.lblRetailPrice.TabIndex = 1;
            this.lblRetailPrice.TabStop = false;
            // 
            // panel1Right
            // 
            this.panel1Right.Controls.Add(this.panelImage);
            this.panel1Right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1Right.Location = new System.Drawing.Point(652, 0);
            this.panel1Right.Name = "panel1Right";
            this.panel1Right.Padding = new System.Windows.Forms.Padding(20, 30, 20, 0);
            this.panel1Right.Size = new System.Drawing.Size(294, 476);
            this.panel1Right.TabIndex = 1;
            // 
            // panelImage
            // 
            this.panelImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelImage.Controls.Add(this.pictureImage);
            this.panelImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelImage.ForeColor = System.Drawing.Color.Black;
            this.panelImage.Location = new System.Drawing.Point(20, 30);
            this.panelImage.Name = "panelImage";
            this.panelImage.Padding = new System.Windows.Forms.Padding(1);
            this.panelImage.Size = new System.Drawing.Size(254, 254);
            this.panelImage.TabIndex = 1;
            // 
            // pictureImage
            // 
            this.pictureImage.BackColor = System.Drawing.Color.White;
            this.pictureImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureImage.Location = new System.Drawing.Point(1, 1);
            this.pictureImage.Name = "pictureImage";
            this.pictureImage.Padding = new System.Windows.Forms.Padding(1);
            this.pictureImage.Size = new System.Drawing.Size(252, 252);
            this.pictureImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureImage.TabIndex = 0;
            this.pictureImage.TabStop = false;
            this.pictureImage.Click += new System.EventHandler(this.pictureImage_Click);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.lblFeatureContents);
            this.panelContent.Controls.Add(this.panel1);
            this.panelContent.Controls.Add(this.lblFeatureCaption);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(652, 476);
            this.panelContent.TabIndex = 0;
            // 
            // lblFeatureContents
            //
            this.lblFeatureContents.BackColor = System.Drawing.Color.Transparent;
            this.lblFeatureContents.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblFeatureContents.Location = new System.Drawing.Point(119, 368);
            this.lblFeatureContents.Name = "lblFeatureContents";
            this.lblFeatureContents.Size = new System.Drawing.Size(488, 85);
            this.lblFeatureContents.TabIndex = 27;
            this.lblFeatureContents.TabStop = false;
            // 
            // lblFeatureCaption
            //
            this.lblFeatureCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblFeatureCaption.Caption = "Features";
            this.lblFeatureCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.lblFeatureCaption.Location = new System.Drawing.Point(25, 368);
            this.lblFeatureCaption.Name = "lblFeatureCaption";
            this.lblFeatureCaption.Size = new System.Drawing.Size(88, 20);
            this.lblFeatureCaption.TabIndex = 26;
            this.lblFeatureCaption.TabStop = false;
            // 
            // PassengerVehicleSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panel1Right);
            this.Name = "PassengerVehicleSummary";
            this.Size = new System.Drawing.Size(946, 476);
            this.panel1.ResumeLayout(false);
            this.panelDetailsRight.ResumeLayout(false);
            this.panelAppraisedBy.ResumeLayout(false);
            this.panelCompany.ResumeLayout(false);
            this.panelFuelSaver.ResumeLayout(false);
            this.panelPurchaseHistory.ResumeLayout(false);
            this.panelCOFExpiry.ResumeLayout(false);
            this.panelRegoExpiry.ResumeLayout(false);
            this.panelRego.ResumeLayout(false);
            this.panelVIN.ResumeLayout(false);
            this.panelDetailsLeft.ResumeLayout(false);
            this.panelSale.ResumeLayout(false);
            this.panelSale.PerformLayout();
            this.panelFuelType.ResumeLayout(false);
            this.panelTransmission.ResumeLayout(false);
            this.panelEngineSize.ResumeLayout(false);
            this.panelColorInt.ResumeLayout(false);
            this.panelColorIntContents.ResumeLayout(false);
            this.panelColorInt1.ResumeLayout(false);
            this.panelColorExt.ResumeLayout(false);
            this.panelColorExtContents.ResumeLayout(false);
            this.panelColor1.ResumeLayout(false);
            this.panelSeat.ResumeLayout(false);
            this.panelOdometer.ResumeLayout(false);
            this.panelDoorBody.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.panel1Right.ResumeLayout(false);
            this.panelImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureImage)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel1Right;
        private System.Windows.Forms.PictureBox pictureImage;
        private System.Windows.Forms.Panel panelImage;
        private Base.AppLabel lblVehicleDescription;
        private System.Windows.Forms.Panel panelHeader;
        private Base.AppLabel lblRetailPrice;
        private Base.AppLabel lblStockNo;
        private System.Windows.Forms.Panel panelDetailsLeft;
        private Base.AppPanel panelDoorBody;
        private Base.AppLabel lblDoorBodyCaption;
        private Base.AppLabel lblDoorBody;
        private System.Windows.Forms.Panel panelDetailsRight;
        private Base.AppPanel panelVIN;
        private Base.AppLabel lblVIN;
        private Base.AppLabel lblVINCaption;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel2;
        private Base.AppPanel panelOdometer;
        private System.Windows.Forms.Panel panel11;
        private Base.AppLabel lblOdometer;
        private Base.AppLabel lblOdometerCaption;
        private Base.AppPanel panelRego;
        private System.Windows.Forms.Panel panel3;
        private Base.AppLabel lblRego;
        private Base.AppLabel lblRegoCaption;
        private Base.AppPanel panelAppraisedBy;
        private System.Windows.Forms.Panel panel9;
        private Base.AppLabel lblSaleCaption;
        private Base.AppPanel panelCompany;
        private System.Windows.Forms.Panel panel8;
        private Base.AppLabel lblCompanyContents;
        private Base.AppLabel lblCompanyCaption;
        private Base.AppPanel panelFuelSaver;
        private System.Windows.Forms.Panel panel7;
        private Base.AppLabel lblFuelSaver;
        private Base.AppLabel lblFuelSaverCaption;
        private Base.AppPanel panelPurchaseHistory;
        private System.Windows.Forms.Panel panel6;
        private Base.AppLabel lblPurchaseHistory;
        private Base.AppLabel lblPurchaseHistoryCaption;
        private Base.AppPanel panelCOFExpiry;
        private System.Windows.Forms.Panel panel5;
        private Base.AppLabel lblCOFExp;
        private Base.AppLabel lblCOFExpCaption;
        private Base.AppPanel panelRegoExpiry;
        private System.Windows.Forms.Panel panel4;
        private Base.AppLabel lblRegoExp;
        private Base.AppLabel lblRegoExpCaption;
        private Base.AppPanel panelFuelType;
        private System.Windows.Forms.Panel panel17;
        private Base.AppLabel lblFuelType;
        private Base.AppLabel lblFuelTypeCaption;
        private Base.AppPanel panelTransmission;
        private System.Windows.Forms.Panel panel16;
        private Base.AppLabel lblTransmission;
        private Base.AppLabel lblTransmissionCaption;
        private Base.AppPanel panelEngineSize;
        private System.Windows.Forms.Panel panel15;
        private Base.AppLabel lblEngineSize;
        private Base.AppLabel lblEngineSizeCaption;
        private Base.AppPanel panelColorInt;
        private System.Windows.Forms.Panel panel14;
        private Base.AppLabel lblColorInt1;
        private Base.AppLabel lblColorIntCaption;
        private Base.AppPanel panelColorExt;
        private System.Windows.Forms.Panel panel13;
        private Base.AppLabel lblColor1;
        private Base.AppLabel lblColorExtCaption;
        private Base.AppPanel panelSeat;
        private System.Windows.Forms.Panel panel12;
        private Base.AppLabel lblSeat;
        private Base.AppLabel lblSeatCaption;
        private System.Windows.Forms.Panel pnlColor1;
        private System.Windows.Forms.Panel pnlColorInt1;
        private System.Windows.Forms.Panel panelContent;
        private Base.AppLabel lblFeatureContents;
        private Base.AppLabel lblFeatureCaption;
        private System.Windows.Forms.Panel panelColorExtContents;
        private System.Windows.Forms.Panel panelColor1;
        private System.Windows.Forms.Panel panelColorIntContents;
        private System.Windows.Forms.Panel panelColorInt1;
        private Base.AppPanel pnlStatus;
        private Base.AppLabel lblStatus;
        private System.Windows.Forms.LinkLabel linkSale;
        private Base.AppPanel panelSale;
        private System.Windows.Forms.Panel panel18;
        private Base.AppLabel lblAppraisedBy;
        private Base.AppLabel lblAppraisedByCaption;
        private Base.AppPanel panelBlank;
    }
}
