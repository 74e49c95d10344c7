using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	partial class PassengerSaleProductQuote
	{
		#region Control Declarations

		private System.Windows.Forms.Panel topControl;
		private AppGroupBox groupDetails;
		private AppGroupBox groupOptions;
		private System.Windows.Forms.Panel panelOptionBody;
		private System.Windows.Forms.Panel panelRoadside;
		private System.Windows.Forms.Panel panelWindscreen;
		private System.Windows.Forms.Panel panelExcludeDrivers;
		private System.Windows.Forms.Panel panelDriverClause;
		private AppCheckBox checkRoadside;
		private AppCheckBox checkCoverScreen;
		private AppCheckBox checkExcludeDriversUnder25;
		private AppCheckBox checkAllowDriveOnlyBe;
		private System.Windows.Forms.Panel panelVoluntaryExcess;
		private AppComboBox comboVoluntaryExcess;
		private System.Windows.Forms.Panel panelOption2;
		private AppCheckBox checkNCB;
		private AppGroupBox groupPrices;
		private System.Windows.Forms.Panel panelOption1Body;
		private System.Windows.Forms.Panel panelPrice1;
		private System.Windows.Forms.Panel panelEssentialExcess;
		private AppRadioButton radioEssentialExcess;
		private System.Windows.Forms.Panel panelPremierExcess;
		private AppRadioButton radioPremierExcess;
		private System.Windows.Forms.Panel panelStandardExcess;
		private AppRadioButton radioStandardExcess;
		private System.Windows.Forms.Panel panelImmobilizer;
		private AppCheckBox checkImmobiliser;
		private System.Windows.Forms.Panel panelPrice;
		private AppLabel labelPremiumAmount;
		private AppLabel labelPremiumIncTax;
		private AppLabel cpnelExcessLabel1;
		private AppLabel cpnelExcessLabel2;
		private AppLabel cpnelExcessLabel3;
		private System.Windows.Forms.Panel panelHeader;
		private AppComboBox comboPaymentMethod;
		private System.Windows.Forms.Panel panelRentalCarOption;
		private AppComboBox comboRentalCarExcess;
		private System.ComponentModel.IContainer components;

		#endregion

		#region Dispose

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
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.topControl = new System.Windows.Forms.Panel();
			this.groupPrices = new AppGroupBox();
			this.panelPrice1 = new System.Windows.Forms.Panel();
			this.panelImmobilizer = new System.Windows.Forms.Panel();
			this.checkImmobiliser = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panelPrice = new System.Windows.Forms.Panel();
			this.labelPremiumAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPremiumIncTax = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.comboPaymentMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.groupOptions = new AppGroupBox();
			this.panelOptionBody = new System.Windows.Forms.Panel();
			this.panelVoluntaryExcess = new System.Windows.Forms.Panel();
			this.comboVoluntaryExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.panelOption2 = new System.Windows.Forms.Panel();
			this.checkNCB = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panelDriverClause = new System.Windows.Forms.Panel();
			this.checkAllowDriveOnlyBe = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panelExcludeDrivers = new System.Windows.Forms.Panel();
			this.checkExcludeDriversUnder25 = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panelWindscreen = new System.Windows.Forms.Panel();
			this.checkCoverScreen = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.panelRoadside = new System.Windows.Forms.Panel();
			this.checkRoadside = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
			this.groupDetails = new AppGroupBox();
			this.panelOption1Body = new System.Windows.Forms.Panel();
			this.panelPremierExcess = new System.Windows.Forms.Panel();
			this.cpnelExcessLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.radioPremierExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
			this.panelStandardExcess = new System.Windows.Forms.Panel();
			this.cpnelExcessLabel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.radioStandardExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
			this.panelEssentialExcess = new System.Windows.Forms.Panel();
			this.cpnelExcessLabel3 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.radioEssentialExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
			this.panelRentalCarOption = new System.Windows.Forms.Panel();
			this.comboRentalCarExcess = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.topControl.SuspendLayout();
			this.groupPrices.SuspendLayout();
			this.panelPrice1.SuspendLayout();
			this.panelImmobilizer.SuspendLayout();
			this.panelPrice.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.groupOptions.SuspendLayout();
			this.panelOptionBody.SuspendLayout();
			this.panelVoluntaryExcess.SuspendLayout();
			this.panelOption2.SuspendLayout();
			this.panelDriverClause.SuspendLayout();
			this.panelExcludeDrivers.SuspendLayout();
			this.panelWindscreen.SuspendLayout();
			this.panelRoadside.SuspendLayout();
			this.groupDetails.SuspendLayout();
			this.panelOption1Body.SuspendLayout();
			this.panelPremierExcess.SuspendLayout();
			this.panelStandardExcess.SuspendLayout();
			this.panelEssentialExcess.SuspendLayout();
			this.panelRentalCarOption.SuspendLayout();
			this.SuspendLayout();
			// 
			// topControl
			// 
			this.topControl.AutoScroll = true;
			this.topControl.Controls.Add(this.groupPrices);
			this.topControl.Controls.Add(this.groupOptions);
			this.topControl.Controls.Add(this.groupDetails);
			this.topControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.topControl.Location = new System.Drawing.Point(0, 0);
			this.topControl.Name = "topControl";
			this.topControl.Padding = new System.Windows.Forms.Padding(8);
			this.topControl.Size = new System.Drawing.Size(533, 559);
			this.topControl.TabIndex = 0;
			this.topControl.TabStop = true;
			// 
			// groupPrices
			// 
			this.groupPrices.Controls.Add(this.panelPrice1);
			this.groupPrices.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPrices.Location = new System.Drawing.Point(8, 396);
			this.groupPrices.Name = "groupPrices";
			this.groupPrices.Padding = new System.Windows.Forms.Padding(20, 15, 20, 10);
			this.groupPrices.Size = new System.Drawing.Size(517, 159);
			this.groupPrices.TabIndex = 3;
			this.groupPrices.TabStop = false;
			this.groupPrices.Text = "Prices";
			// 
			// panelPrice1
			// 
			this.panelPrice1.Controls.Add(this.panelImmobilizer);
			this.panelPrice1.Controls.Add(this.panelPrice);
			this.panelPrice1.Controls.Add(this.panelHeader);
			this.panelPrice1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPrice1.Location = new System.Drawing.Point(20, 28);
			this.panelPrice1.Name = "panelPrice1";
			this.panelPrice1.Size = new System.Drawing.Size(477, 121);
			this.panelPrice1.TabIndex = 0;
			// 
			// panelImmobilizer
			// 
			this.panelImmobilizer.Controls.Add(this.checkImmobiliser);
			this.panelImmobilizer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelImmobilizer.Location = new System.Drawing.Point(0, 57);
			this.panelImmobilizer.Name = "panelImmobilizer";
			this.panelImmobilizer.Size = new System.Drawing.Size(477, 32);
			this.panelImmobilizer.TabIndex = 27;
			this.panelImmobilizer.Visible = false;
			// 
			// checkImmobiliser
			// 
			this.checkImmobiliser.BackColor = System.Drawing.Color.Transparent;
			this.checkImmobiliser.Caption = "I confirm that I have/will have access to the original vehicle keys throughout the duration of this policy.";
			this.checkImmobiliser.Dock = System.Windows.Forms.DockStyle.Top;
			this.checkImmobiliser.Location = new System.Drawing.Point(0, 0);
			this.checkImmobiliser.Name = "checkImmobiliser";
			this.checkImmobiliser.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.checkImmobiliser.Size = new System.Drawing.Size(477, 31);
			this.checkImmobiliser.TabIndex = 2;
			// 
			// panelPrice
			// 
			this.panelPrice.Controls.Add(this.labelPremiumAmount);
			this.panelPrice.Controls.Add(this.labelPremiumIncTax);
			this.panelPrice.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPrice.Location = new System.Drawing.Point(0, 28);
			this.panelPrice.Name = "panelPrice";
			this.panelPrice.Size = new System.Drawing.Size(477, 29);
			this.panelPrice.TabIndex = 26;
			// 
			// labelPremiumAmount
			// 
			this.labelPremiumAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPremiumAmount.ImageSize = new System.Drawing.Size(0, 0);
			this.labelPremiumAmount.Location = new System.Drawing.Point(225, 3);
			this.labelPremiumAmount.Name = "labelPremiumAmount";
			this.labelPremiumAmount.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.labelPremiumAmount.Size = new System.Drawing.Size(111, 20);
			this.labelPremiumAmount.TabIndex = 2;
			this.labelPremiumAmount.TabStop = false;
			// 
			// labelPremiumIncTax
			// 
			this.labelPremiumIncTax.Caption = "Premium Amount:";
			this.labelPremiumIncTax.ImageSize = new System.Drawing.Size(0, 0);
			this.labelPremiumIncTax.Location = new System.Drawing.Point(141, 3);
			this.labelPremiumIncTax.Name = "labelPremiumIncTax";
			this.labelPremiumIncTax.Size = new System.Drawing.Size(78, 20);
			this.labelPremiumIncTax.TabIndex = 1;
			this.labelPremiumIncTax.TabStop = false;
			this.labelPremiumIncTax.Visible = false;
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.comboPaymentMethod);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(477, 28);
			this.panelHeader.TabIndex = 28;
			this.panelHeader.Visible = false;
			// 
			// comboPaymentMethod
			// 
			this.comboPaymentMethod.Caption = "Payment Method:";
			this.comboPaymentMethod.DockDropDown = System.Windows.Forms.DockStyle.None;
			this.comboPaymentMethod.DropDownWidth = 200;
			this.comboPaymentMethod.Location = new System.Drawing.Point(0, 0);
			this.comboPaymentMethod.Name = "comboPaymentMethod";
			this.comboPaymentMethod.Size = new System.Drawing.Size(340, 22);
			this.comboPaymentMethod.TabIndex = 0;
			// 
			// groupOptions
			// 
			this.groupOptions.Controls.Add(this.panelOptionBody);
			this.groupOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupOptions.Location = new System.Drawing.Point(8, 178);
			this.groupOptions.Name = "groupOptions";
			this.groupOptions.Padding = new System.Windows.Forms.Padding(20, 15, 20, 10);
			this.groupOptions.Size = new System.Drawing.Size(517, 218);
			this.groupOptions.TabIndex = 2;
			this.groupOptions.TabStop = false;
			this.groupOptions.Text = "Options";
			this.groupOptions.Visible = false;
			// 
			// panelOptionBody
			// 
			this.panelOptionBody.Controls.Add(this.panelRentalCarOption);
			this.panelOptionBody.Controls.Add(this.panelVoluntaryExcess);
			this.panelOptionBody.Controls.Add(this.panelOption2);
			this.panelOptionBody.Controls.Add(this.panelDriverClause);
			this.panelOptionBody.Controls.Add(this.panelExcludeDrivers);
			this.panelOptionBody.Controls.Add(this.panelWindscreen);
			this.panelOptionBody.Controls.Add(this.panelRoadside);
			this.panelOptionBody.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOptionBody.Location = new System.Drawing.Point(20, 28);
			this.panelOptionBody.Name = "panelOptionBody";
			this.panelOptionBody.Size = new System.Drawing.Size(477, 180);
			this.panelOptionBody.TabIndex = 0;
			// 
			// panelVoluntaryExcess
			// 
			this.panelVoluntaryExcess.Controls.Add(this.comboVoluntaryExcess);
			this.panelVoluntaryExcess.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelVoluntaryExcess.Location = new System.Drawing.Point(0, 125);
			this.panelVoluntaryExcess.Name = "panelVoluntaryExcess";
			this.panelVoluntaryExcess.Size = new System.Drawing.Size(477, 28);
			this.panelVoluntaryExcess.TabIndex = 22;
			// 
			// comboVoluntaryExcess
			// 
			this.comboVoluntaryExcess.Caption = "Voluntary Excess:";
			this.comboVoluntaryExcess.DockDropDown = System.Windows.Forms.DockStyle.None;
			this.comboVoluntaryExcess.DropDownWidth = 200;
			this.comboVoluntaryExcess.Location = new System.Drawing.Point(9, 3);
			this.comboVoluntaryExcess.Name = "comboVoluntaryExcess";
			this.comboVoluntaryExcess.Size = new System.Drawing.Size(354, 22);
			this.comboVoluntaryExcess.TabIndex = 1;
			this.comboVoluntaryExcess.ValueChanged += new System.EventHandler(this.comboVoluntaryExcess_ValueChanged);
			// 
			// panelOption2
			// 
			this.panelOption2.Controls.Add(this.checkNCB);
			this.panelOption2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOption2.Location = new System.Drawing.Point(0, 100);
			this.panelOption2.Name = "panelOption2";
			this.panelOption2.Size = new System.Drawing.Size(477, 25);
			this.panelOption2.TabIndex = 21;
			this.panelOption2.Visible = false;
			// 
			// checkNCB
			// 
			this.checkNCB.Caption = "Protection for No Claims Bonus for \x0024000";
			this.checkNCB.Location = new System.Drawing.Point(6, 2);
			this.checkNCB.Name = "checkNCB";
			this.checkNCB.Size = new System.Drawing.Size(313, 20);
			this.checkNCB.TabIndex = 4;
			this.checkNCB.ValueChanged += new System.EventHandler(this.checkBox_ValueChanged);
			// 
			// panelDriverClause
			// 
			this.panelDriverClause.Controls.Add(this.checkAllowDriveOnlyBe);
			this.panelDriverClause.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDriverClause.Location = new System.Drawing.Point(0, 75);
			this.panelDriverClause.Name = "panelDriverClause";
			this.panelDriverClause.Size = new System.Drawing.Size(477, 25);
			this.panelDriverClause.TabIndex = 19;
			this.panelDriverClause.Visible = false;
			// 
			// checkAllowDriveOnlyBe
			// 
			this.checkAllowDriveOnlyBe.Caption = "Allow driving of vehicle by a named driver or if in doubt any person you reasonabl" +
    "y believed was driving on your authority.";
			this.checkAllowDriveOnlyBe.Location = new System.Drawing.Point(6, 2);
			this.checkAllowDriveOnlyBe.Name = "checkAllowDriveOnlyBe";
			this.checkAllowDriveOnlyBe.Size = new System.Drawing.Size(313, 20);
			this.checkAllowDriveOnlyBe.TabIndex = 4;
			this.checkAllowDriveOnlyBe.ValueChanged += new System.EventHandler(this.checkBox_ValueChanged);
			// 
			// panelExcludeDrivers
			// 
			this.panelExcludeDrivers.Controls.Add(this.checkExcludeDriversUnder25);
			this.panelExcludeDrivers.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelExcludeDrivers.Location = new System.Drawing.Point(0, 50);
			this.panelExcludeDrivers.Name = "panelExcludeDrivers";
			this.panelExcludeDrivers.Size = new System.Drawing.Size(477, 25);
			this.panelExcludeDrivers.TabIndex = 18;
			this.panelExcludeDrivers.Visible = false;
			// 
			// checkExcludeDriversUnder25
			// 
			this.checkExcludeDriversUnder25.Caption = "Cover driving by persons below 25 years of age (include persons under 25 for \x0024" +
    "0 )";
			this.checkExcludeDriversUnder25.Location = new System.Drawing.Point(6, 3);
			this.checkExcludeDriversUnder25.Name = "checkExcludeDriversUnder25";
			this.checkExcludeDriversUnder25.Size = new System.Drawing.Size(313, 20);
			this.checkExcludeDriversUnder25.TabIndex = 4;
			this.checkExcludeDriversUnder25.ValueChanged += new System.EventHandler(this.checkBox_ValueChanged);
			// 
			// panelWindscreen
			// 
			this.panelWindscreen.Controls.Add(this.checkCoverScreen);
			this.panelWindscreen.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelWindscreen.Location = new System.Drawing.Point(0, 25);
			this.panelWindscreen.Name = "panelWindscreen";
			this.panelWindscreen.Size = new System.Drawing.Size(477, 25);
			this.panelWindscreen.TabIndex = 17;
			this.panelWindscreen.Visible = false;
			// 
			// checkCoverScreen
			// 
			this.checkCoverScreen.Caption = "Windscreen, window and associated beading insurance cover for \x0024000";
			this.checkCoverScreen.Location = new System.Drawing.Point(6, 3);
			this.checkCoverScreen.Name = "checkCoverScreen";
			this.checkCoverScreen.Size = new System.Drawing.Size(313, 20);
			this.checkCoverScreen.TabIndex = 4;
			this.checkCoverScreen.ValueChanged += new System.EventHandler(this.checkBox_ValueChanged);
			// 
			// panelRoadside
			// 
			this.panelRoadside.Controls.Add(this.checkRoadside);
			this.panelRoadside.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRoadside.Location = new System.Drawing.Point(0, 0);
			this.panelRoadside.Name = "panelRoadside";
			this.panelRoadside.Size = new System.Drawing.Size(477, 25);
			this.panelRoadside.TabIndex = 16;
			this.panelRoadside.Visible = false;
			// 
			// checkRoadside
			// 
			this.checkRoadside.Caption = "Roadside Assistance for \x0024000";
			this.checkRoadside.Location = new System.Drawing.Point(6, 3);
			this.checkRoadside.Name = "checkRoadside";
			this.checkRoadside.Size = new System.Drawing.Size(313, 20);
			this.checkRoadside.TabIndex = 4;
			this.checkRoadside.ValueChanged += new System.EventHandler(this.checkBox_ValueChanged);
			// 
			// groupDetails
			// 
			this.groupDetails.Controls.Add(this.panelOption1Body);
			this.groupDetails.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupDetails.Location = new System.Drawing.Point(8, 8);
			this.groupDetails.Name = "groupDetails";
			this.groupDetails.Padding = new System.Windows.Forms.Padding(20, 15, 20, 10);
			this.groupDetails.Size = new System.Drawing.Size(517, 170);
			this.groupDetails.TabIndex = 1;
			this.groupDetails.TabStop = false;
			this.groupDetails.Text = "Details";
			// 
			// panelOption1Body
			// 
			this.panelOption1Body.Controls.Add(this.panelPremierExcess);
			this.panelOption1Body.Controls.Add(this.panelStandardExcess);
			this.panelOption1Body.Controls.Add(this.panelEssentialExcess);
			this.panelOption1Body.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelOption1Body.Location = new System.Drawing.Point(20, 28);
			this.panelOption1Body.Name = "panelOption1Body";
			this.panelOption1Body.Size = new System.Drawing.Size(477, 132);
			this.panelOption1Body.TabIndex = 0;
			// 
			// panelPremierExcess
			// 
			this.panelPremierExcess.Controls.Add(this.cpnelExcessLabel1);
			this.panelPremierExcess.Controls.Add(this.radioPremierExcess);
			this.panelPremierExcess.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelPremierExcess.Location = new System.Drawing.Point(0, 88);
			this.panelPremierExcess.Name = "panelPremierExcess";
			this.panelPremierExcess.Size = new System.Drawing.Size(477, 44);
			this.panelPremierExcess.TabIndex = 17;
			this.panelPremierExcess.Visible = false;
			// 
			// cpnelExcessLabel1
			// 
			this.cpnelExcessLabel1.Caption = "";
			this.cpnelExcessLabel1.ImageSize = new System.Drawing.Size(0, 0);
			this.cpnelExcessLabel1.Location = new System.Drawing.Point(22, 22);
			this.cpnelExcessLabel1.Name = "cpnelExcessLabel1";
			this.cpnelExcessLabel1.Size = new System.Drawing.Size(126, 16);
			this.cpnelExcessLabel1.TabIndex = 11;
			this.cpnelExcessLabel1.TabStop = false;
			// 
			// radioPremierExcess
			// 
			this.radioPremierExcess.Caption = "Premier Excess Travel";
			this.radioPremierExcess.Location = new System.Drawing.Point(6, 3);
			this.radioPremierExcess.Name = "radioOption1";
			this.radioPremierExcess.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.radioPremierExcess.Size = new System.Drawing.Size(313, 20);
			this.radioPremierExcess.TabIndex = 10;
			this.radioPremierExcess.ValueChanged += new System.EventHandler(this.radioPayment_ValueChanged);
			// 
			// panelStandardExcess
			// 
			this.panelStandardExcess.Controls.Add(this.cpnelExcessLabel2);
			this.panelStandardExcess.Controls.Add(this.radioStandardExcess);
			this.panelStandardExcess.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelStandardExcess.Location = new System.Drawing.Point(0, 44);
			this.panelStandardExcess.Name = "panelStandardExcess";
			this.panelStandardExcess.Size = new System.Drawing.Size(477, 44);
			this.panelStandardExcess.TabIndex = 16;
			this.panelStandardExcess.Visible = false;
			// 
			// cpnelExcessLabel2
			// 
			this.cpnelExcessLabel2.Caption = "";
			this.cpnelExcessLabel2.ImageSize = new System.Drawing.Size(0, 0);
			this.cpnelExcessLabel2.Location = new System.Drawing.Point(22, 22);
			this.cpnelExcessLabel2.Name = "cpnelExcessLabel2";
			this.cpnelExcessLabel2.Size = new System.Drawing.Size(126, 16);
			this.cpnelExcessLabel2.TabIndex = 9;
			this.cpnelExcessLabel2.TabStop = false;
			// 
			// radioStandardExcess
			// 
			this.radioStandardExcess.Caption = "Standard Excess Travel";
			this.radioStandardExcess.Location = new System.Drawing.Point(6, 3);
			this.radioStandardExcess.Name = "radioOption2";
			this.radioStandardExcess.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.radioStandardExcess.Size = new System.Drawing.Size(313, 20);
			this.radioStandardExcess.TabIndex = 8;
			this.radioStandardExcess.ValueChanged += new System.EventHandler(this.radioPayment_ValueChanged);
			// 
			// panelEssentialExcess
			// 
			this.panelEssentialExcess.Controls.Add(this.cpnelExcessLabel3);
			this.panelEssentialExcess.Controls.Add(this.radioEssentialExcess);
			this.panelEssentialExcess.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEssentialExcess.Location = new System.Drawing.Point(0, 0);
			this.panelEssentialExcess.Name = "panelEssentialExcess";
			this.panelEssentialExcess.Size = new System.Drawing.Size(477, 44);
			this.panelEssentialExcess.TabIndex = 15;
			this.panelEssentialExcess.Visible = false;
			// 
			// cpnelExcessLabel3
			// 
			this.cpnelExcessLabel3.Caption = "";
			this.cpnelExcessLabel3.ImageSize = new System.Drawing.Size(0, 0);
			this.cpnelExcessLabel3.Location = new System.Drawing.Point(22, 22);
			this.cpnelExcessLabel3.Name = "cpnelExcessLabel3";
			this.cpnelExcessLabel3.Size = new System.Drawing.Size(126, 16);
			this.cpnelExcessLabel3.TabIndex = 10;
			this.cpnelExcessLabel3.TabStop = false;
			// 
			// radioEssentialExcess
			// 
			this.radioEssentialExcess.Caption = "Essential Excess Travel";
			this.radioEssentialExcess.Location = new System.Drawing.Point(6, 1);
			this.radioEssentialExcess.Name = "radioOption3";
			this.radioEssentialExcess.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.radioEssentialExcess.Size = new System.Drawing.Size(337, 20);
			this.radioEssentialExcess.TabIndex = 3;
			this.radioEssentialExcess.ValueChanged += new System.EventHandler(this.radioPayment_ValueChanged);
			// 
			// panelRentalCarOption
			// 
			this.panelRentalCarOption.Controls.Add(this.comboRentalCarExcess);
			this.panelRentalCarOption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelRentalCarOption.Location = new System.Drawing.Point(0, 153);
			this.panelRentalCarOption.Name = "panelRentalCarOption";
			this.panelRentalCarOption.Size = new System.Drawing.Size(477, 28);
			this.panelRentalCarOption.TabIndex = 23;
			// 
			// comboRentalCarExcess
			// 
			this.comboRentalCarExcess.Caption = "Rental Car Excess:";
			this.comboRentalCarExcess.DockDropDown = System.Windows.Forms.DockStyle.None;
			this.comboRentalCarExcess.DropDownWidth = 200;
			this.comboRentalCarExcess.Location = new System.Drawing.Point(9, 3);
			this.comboRentalCarExcess.Name = "comboRentalCarExcess";
			this.comboRentalCarExcess.Size = new System.Drawing.Size(354, 22);
			this.comboRentalCarExcess.TabIndex = 1;
			this.comboRentalCarExcess.ValueChanged += new System.EventHandler(this.comboRentalCarExcess_ValueChanged);
			// 
			// PassengerSaleProductQuote
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.topControl);
			this.Name = "PassengerSaleProductQuote";
			this.Size = new System.Drawing.Size(533, 559);
			this.topControl.ResumeLayout(false);
			this.groupPrices.ResumeLayout(false);
			this.panelPrice1.ResumeLayout(false);
			this.panelImmobilizer.ResumeLayout(false);
			this.panelPrice.ResumeLayout(false);
			this.panelHeader.ResumeLayout(false);
			this.groupOptions.ResumeLayout(false);
			this.panelOptionBody.ResumeLayout(false);
			this.panelVoluntaryExcess.ResumeLayout(false);
			this.panelOption2.ResumeLayout(false);
			this.panelDriverClause.ResumeLayout(false);
			this.panelExcludeDrivers.ResumeLayout(false);
			this.panelWindscreen.ResumeLayout(false);
			this.panelRoadside.ResumeLayout(false);
			this.groupDetails.ResumeLayout(false);
			this.panelOption1Body.ResumeLayout(false);
			this.panelPremierExcess.ResumeLayout(false);
			this.panelStandardExcess.ResumeLayout(false);
			this.panelEssentialExcess.ResumeLayout(false);
			this.panelRentalCarOption.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
