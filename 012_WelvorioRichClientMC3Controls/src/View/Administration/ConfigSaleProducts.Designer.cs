namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    partial class ConfigSaleProducts
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.appSplitButton_BreakdownInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip_BreakdownInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PickBreakdownInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearBreakdownInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.appLabel_PickBreakdownInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_BreakdownInsurancePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appSplitButton_VehicleInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip_VehicleInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PickVehicleInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearVehicleInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.appLabel_PickVehicleInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_VehicleInsurancePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appSplitButton_PaymentInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip_PaymentInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PickPaymentInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearPaymentInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.appCheckBox_PaymentInsuranceIsJoint = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appComboBox_PaymentInsuranceBenefit = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appLabel_PickPaymentInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_PaymentInsurancePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appSplitButton_EquityInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip_EquityInsurance = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PickEquityInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearEquityInsurance = new System.Windows.Forms.ToolStripMenuItem();
            this.appLabel_PickEquityInsurance = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_EquityInsurancePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_TyreStewardshipFee = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appLabel_PickTyreStewardshipFee = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appSplitButton_AddTyreStewardshipFee = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip_TyreStewardshipFee = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_PickTyreStewardshipFee = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ClearTyreStewardshipFee = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_BreakdownInsurance.SuspendLayout();
            this.contextMenuStrip_VehicleInsurance.SuspendLayout();
            this.contextMenuStrip_PaymentInsurance.SuspendLayout();
            this.contextMenuStrip_EquityInsurance.SuspendLayout();
            this.contextMenuStrip_TyreStewardshipFee.SuspendLayout();
            this.SuspendLayout();
            // 
            // appSplitButton_BreakdownInsurance
            // 
            this.appSplitButton_BreakdownInsurance.AlwaysDropDown = true;
            this.appSplitButton_BreakdownInsurance.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownClicked;
            this.appSplitButton_BreakdownInsurance.ContextMenuStrip = this.contextMenuStrip_BreakdownInsurance;
            this.appSplitButton_BreakdownInsurance.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
            this.appSplitButton_BreakdownInsurance.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
            this.appSplitButton_BreakdownInsurance.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
            this.appSplitButton_BreakdownInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.appSplitButton_BreakdownInsurance.ImageKey = "DropDownNormal";
            this.appSplitButton_BreakdownInsurance.Location = new System.Drawing.Point(3, 49);
            this.appSplitButton_BreakdownInsurance.Name = "appSplitButton_BreakdownInsurance";
            this.appSplitButton_BreakdownInsurance.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
            this.appSplitButton_BreakdownInsurance.Size = new System.Drawing.Size(140, 22);
            this.appSplitButton_BreakdownInsurance.TabIndex = 3;
            this.appSplitButton_BreakdownInsurance.Text = "Breakdown Insurance";
            this.appSplitButton_BreakdownInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSplitButton_BreakdownInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.appSplitButton_BreakdownInsurance.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_BreakdownInsurance
            // 
            this.contextMenuStrip_BreakdownInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PickBreakdownInsurance,
            this.toolStripMenuItem_ClearBreakdownInsurance});
            this.contextMenuStrip_BreakdownInsurance.Name = "contextMenuStrip";
            this.contextMenuStrip_BreakdownInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // toolStripMenuItem_PickBreakdownInsurance
            // 
            this.toolStripMenuItem_PickBreakdownInsurance.Name = "toolStripMenuItem_PickBreakdownInsurance";
            this.toolStripMenuItem_PickBreakdownInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_PickBreakdownInsurance.Text = "Pick...";
            this.toolStripMenuItem_PickBreakdownInsurance.Click += new System.EventHandler(this.appSplitButton_PickBreakdownInsurance_Click);
            // 
            // toolStripMenuItem_ClearBreakdownInsurance
            // 
            this.toolStripMenuItem_ClearBreakdownInsurance.Name = "toolStripMenuItem_ClearBreakdownInsurance";
            this.toolStripMenuItem_ClearBreakdownInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_ClearBreakdownInsurance.Text = "Clear";
            this.toolStripMenuItem_ClearBreakdownInsurance.Click += new System.EventHandler(this.appSplitButton_ClearBreakdownInsurance_Click);
            // 
            // appLabel_PickBreakdownInsurance
            // 
            this.appLabel_PickBreakdownInsurance.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PickBreakdownInsurance.Location = new System.Drawing.Point(149, 49);
            this.appLabel_PickBreakdownInsurance.Name = "appLabel_PickBreakdownInsurance";
            this.appLabel_PickBreakdownInsurance.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PickBreakdownInsurance.Size = new System.Drawing.Size(214, 22);
            this.appLabel_PickBreakdownInsurance.TabIndex = 4;
            this.appLabel_PickBreakdownInsurance.TabStop = false;
            // 
            // appLabel_BreakdownInsurancePrice
            // 
            this.appLabel_BreakdownInsurancePrice.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_BreakdownInsurancePrice.Location = new System.Drawing.Point(3, 74);
            this.appLabel_BreakdownInsurancePrice.Name = "appLabel_BreakdownInsurancePrice";
            this.appLabel_BreakdownInsurancePrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_BreakdownInsurancePrice.Size = new System.Drawing.Size(360, 16);
            this.appLabel_BreakdownInsurancePrice.TabIndex = 5;
            this.appLabel_BreakdownInsurancePrice.TabStop = false;
            // 
            // appSplitButton_VehicleInsurance
            // 
            this.appSplitButton_VehicleInsurance.AlwaysDropDown = true;
            this.appSplitButton_VehicleInsurance.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownClicked;
            this.appSplitButton_VehicleInsurance.ContextMenuStrip = this.contextMenuStrip_VehicleInsurance;
            this.appSplitButton_VehicleInsurance.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
            this.appSplitButton_VehicleInsurance.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
            this.appSplitButton_VehicleInsurance.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
            this.appSplitButton_VehicleInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.appSplitButton_VehicleInsurance.ImageKey = "DropDownNormal";
            this.appSplitButton_VehicleInsurance.Location = new System.Drawing.Point(3, 3);
            this.appSplitButton_VehicleInsurance.Name = "appSplitButton_VehicleInsurance";
            this.appSplitButton_VehicleInsurance.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
            this.appSplitButton_VehicleInsurance.Size = new System.Drawing.Size(140, 22);
            this.appSplitButton_VehicleInsurance.TabIndex = 0;
            this.appSplitButton_VehicleInsurance.Text = "Vehicle Insurance";
            this.appSplitButton_VehicleInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSplitButton_VehicleInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.appSplitButton_VehicleInsurance.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_VehicleInsurance
            // 
            this.contextMenuStrip_VehicleInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PickVehicleInsurance,
            this.toolStripMenuItem_ClearVehicleInsurance});
            this.contextMenuStrip_VehicleInsurance.Name = "contextMenuStrip";
            this.contextMenuStrip_VehicleInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // toolStripMenuItem_PickVehicleInsurance
            // 
            this.toolStripMenuItem_PickVehicleInsurance.Name = "toolStripMenuItem_PickVehicleInsurance";
            this.toolStripMenuItem_PickVehicleInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_PickVehicleInsurance.Text = "Pick...";
            this.toolStripMenuItem_PickVehicleInsurance.Click += new System.EventHandler(this.appSplitButton_PickVehicleInsurance_Click);
            // 
            // toolStripMenuItem_ClearVehicleInsurance
            // 
            this.toolStripMenuItem_ClearVehicleInsurance.Name = "toolStripMenuItem_ClearVehicleInsurance";
            this.toolStripMenuItem_ClearVehicleInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_ClearVehicleInsurance.Text = "Clear";
            this.toolStripMenuItem_ClearVehicleInsurance.Click += new System.EventHandler(this.appSplitButton_ClearVehicleInsurance_Click);
            // 
            // appLabel_PickVehicleInsurance
            // 
            this.appLabel_PickVehicleInsurance.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PickVehicleInsurance.Location = new System.Drawing.Point(149, 3);
            this.appLabel_PickVehicleInsurance.Name = "appLabel_PickVehicleInsurance";
            this.appLabel_PickVehicleInsurance.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PickVehicleInsurance.Size = new System.Drawing.Size(214, 22);
            this.appLabel_PickVehicleInsurance.TabIndex = 1;
            this.appLabel_PickVehicleInsurance.TabStop = false;
            // 
            // appLabel_VehicleInsurancePrice
            // 
            this.appLabel_VehicleInsurancePrice.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_VehicleInsurancePrice.Location = new System.Drawing.Point(0, 28);
            this.appLabel_VehicleInsurancePrice.Name = "appLabel_VehicleInsurancePrice";
            this.appLabel_VehicleInsurancePrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_VehicleInsurancePrice.Size = new System.Drawing.Size(360, 16);
            this.appLabel_VehicleInsurancePrice.TabIndex = 2;
            this.appLabel_VehicleInsurancePrice.TabStop = false;
            // 
            // appSplitButton_PaymentInsurance
            // 
            this.appSplitButton_PaymentInsurance.AlwaysDropDown = true;
            this.appSplitButton_PaymentInsurance.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownClicked;
            this.appSplitButton_PaymentInsurance.ContextMenuStrip = this.contextMenuStrip_PaymentInsurance;
            this.appSplitButton_PaymentInsurance.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
            this.appSplitButton_PaymentInsurance.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
            this.appSplitButton_PaymentInsurance.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
            this.appSplitButton_PaymentInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.appSplitButton_PaymentInsurance.ImageKey = "DropDownNormal";
            this.appSplitButton_PaymentInsurance.Location = new System.Drawing.Point(3, 98);
            this.appSplitButton_PaymentInsurance.Name = "appSplitButton_PaymentInsurance";
            this.appSplitButton_PaymentInsurance.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
            this.appSplitButton_PaymentInsurance.Size = new System.Drawing.Size(140, 22);
            this.appSplitButton_PaymentInsurance.TabIndex = 9;
            this.appSplitButton_PaymentInsurance.Text = "Payment Insurance";
            this.appSplitButton_PaymentInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSplitButton_PaymentInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.appSplitButton_PaymentInsurance.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_PaymentInsurance
            // 
            this.contextMenuStrip_PaymentInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PickPaymentInsurance,
            this.toolStripMenuItem_ClearPaymentInsurance});
            this.contextMenuStrip_PaymentInsurance.Name = "contextMenuStrip";
            this.contextMenuStrip_PaymentInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // toolStripMenuItem_PickPaymentInsurance
            // 
            this.toolStripMenuItem_PickPaymentInsurance.Name = "toolStripMenuItem_PickPaymentInsurance";
            this.toolStripMenuItem_PickPaymentInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_PickPaymentInsurance.Text = "Pick...";
            this.toolStripMenuItem_PickPaymentInsurance.Click += new System.EventHandler(this.appSplitButton_PickPaymentInsurance_Click);
            // 
            // toolStripMenuItem_ClearPaymentInsurance
            // 
            this.toolStripMenuItem_ClearPaymentInsurance.Name = "toolStripMenuItem_ClearPaymentInsurance";
            this.toolStripMenuItem_ClearPaymentInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_ClearPaymentInsurance.Text = "Clear";
            this.toolStripMenuItem_ClearPaymentInsurance.Click += new System.EventHandler(this.appSplitButton_ClearPaymentInsurance_Click);
            // 
            // appCheckBox_PaymentInsuranceIsJoint
            // 
            this.appCheckBox_PaymentInsuranceIsJoint.Caption = "Joint";
            this.appCheckBox_PaymentInsuranceIsJoint.Location = new System.Drawing.Point(166, 124);
            this.appCheckBox_PaymentInsuranceIsJoint.Name = "appCheckBox_PaymentInsuranceIsJoint";
            this.appCheckBox_PaymentInsuranceIsJoint.Size = new System.Drawing.Size(91, 19);
            this.appCheckBox_PaymentInsuranceIsJoint.TabIndex = 12;
            this.appCheckBox_PaymentInsuranceIsJoint.ValueChanged += new System.EventHandler(this.appCheckBox_PaymentInsuranceIsJoint_ValueChanged);
            // 
            // appComboBox_PaymentInsuranceBenefit
            // 
            this.appComboBox_PaymentInsuranceBenefit.Caption = "Benefit";
            this.appComboBox_PaymentInsuranceBenefit.CaptionWidth = 90;
            this.appComboBox_PaymentInsuranceBenefit.DropDownWidth = 71;
            this.appComboBox_PaymentInsuranceBenefit.Location = new System.Drawing.Point(3, 123);
            this.appComboBox_PaymentInsuranceBenefit.Name = "appComboBox_PaymentInsuranceBenefit";
            this.appComboBox_PaymentInsuranceBenefit.Size = new System.Drawing.Size(161, 22);
            this.appComboBox_PaymentInsuranceBenefit.TabIndex = 11;
            this.appComboBox_PaymentInsuranceBenefit.ValueChanged += new System.EventHandler(this.appComboBox_Changed);
            // 
            // appLabel_PickPaymentInsurance
            // 
            this.appLabel_PickPaymentInsurance.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PickPaymentInsurance.Location = new System.Drawing.Point(149, 97);
            this.appLabel_PickPaymentInsurance.Name = "appLabel_PickPaymentInsurance";
            this.appLabel_PickPaymentInsurance.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PickPaymentInsurance.Size = new System.Drawing.Size(214, 22);
            this.appLabel_PickPaymentInsurance.TabIndex = 10;
            this.appLabel_PickPaymentInsurance.TabStop = false;
            // 
            // appLabel_PaymentInsurancePrice
            // 
            this.appLabel_PaymentInsurancePrice.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PaymentInsurancePrice.Location = new System.Drawing.Point(255, 123);
            this.appLabel_PaymentInsurancePrice.Name = "appLabel_PaymentInsurancePrice";
            this.appLabel_PaymentInsurancePrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PaymentInsurancePrice.Size = new System.Drawing.Size(108, 22);
            this.appLabel_PaymentInsurancePrice.TabIndex = 13;
            this.appLabel_PaymentInsurancePrice.TabStop = false;
            // 
            // appSplitButton_EquityInsurance
            // 
            this.appSplitButton_EquityInsurance.AlwaysDropDown = true;
            this.appSplitButton_EquityInsurance.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownClicked;
            this.appSplitButton_EquityInsurance.ContextMenuStrip = this.contextMenuStrip_EquityInsurance;
            this.appSplitButton_EquityInsurance.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
            this.appSplitButton_EquityInsurance.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
            this.appSplitButton_EquityInsurance.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
            this.appSplitButton_EquityInsurance.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.appSplitButton_EquityInsurance.ImageKey = "DropDownNormal";
            this.appSplitButton_EquityInsurance.Location = new System.Drawing.Point(3, 150);
            this.appSplitButton_EquityInsurance.Name = "appSplitButton_EquityInsurance";
            this.appSplitButton_EquityInsurance.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
            this.appSplitButton_EquityInsurance.Size = new System.Drawing.Size(140, 22);
            this.appSplitButton_EquityInsurance.TabIndex = 14;
            this.appSplitButton_EquityInsurance.Text = "Equity Insurance";
            this.appSplitButton_EquityInsurance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSplitButton_EquityInsurance.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.appSplitButton_EquityInsurance.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_EquityInsurance
            // 
            this.contextMenuStrip_EquityInsurance.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PickEquityInsurance,
            this.toolStripMenuItem_ClearEquityInsurance});
            this.contextMenuStrip_EquityInsurance.Name = "contextMenuStrip";
            this.contextMenuStrip_EquityInsurance.Size = new System.Drawing.Size(127, 48);
            // 
            // toolStripMenuItem_PickEquityInsurance
            // 
            this.toolStripMenuItem_PickEquityInsurance.Name = "toolStripMenuItem_PickEquityInsurance";
            this.toolStripMenuItem_PickEquityInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_PickEquityInsurance.Text = "Pick...";
            this.toolStripMenuItem_PickEquityInsurance.Click += new System.EventHandler(this.appSplitButton_PickEquityInsurance_Click);
            // 
            // toolStripMenuItem_ClearEquityInsurance
            // 
            this.toolStripMenuItem_ClearEquityInsurance.Name = "toolStripMenuItem_ClearEquityInsurance";
            this.toolStripMenuItem_ClearEquityInsurance.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_ClearEquityInsurance.Text = "Clear";
            this.toolStripMenuItem_ClearEquityInsurance.Click += new System.EventHandler(this.appSplitButton_ClearEquityInsurance_Click);
            // 
            // appLabel_PickEquityInsurance
            // 
            this.appLabel_PickEquityInsurance.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PickEquityInsurance.Location = new System.Drawing.Point(149, 149);
            this.appLabel_PickEquityInsurance.Name = "appLabel_PickEquityInsurance";
            this.appLabel_PickEquityInsurance.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PickEquityInsurance.Size = new System.Drawing.Size(214, 22);
            this.appLabel_PickEquityInsurance.TabIndex = 15;
            this.appLabel_PickEquityInsurance.TabStop = false;
            // 
            // appLabel_EquityInsurancePrice
            // 
            this.appLabel_EquityInsurancePrice.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_EquityInsurancePrice.Location = new System.Drawing.Point(3, 175);
            this.appLabel_EquityInsurancePrice.Name = "appLabel_EquityInsurancePrice";
            this.appLabel_EquityInsurancePrice.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_EquityInsurancePrice.Size = new System.Drawing.Size(360, 16);
            this.appLabel_EquityInsurancePrice.TabIndex = 16;
            this.appLabel_EquityInsurancePrice.TabStop = false;
            // 
            // appLabel_TyreStewardshipFee
            // 
            this.appLabel_TyreStewardshipFee.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_TyreStewardshipFee.Location = new System.Drawing.Point(3, 221);
            this.appLabel_TyreStewardshipFee.Name = "appLabel_TyreStewardshipFee";
            this.appLabel_TyreStewardshipFee.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_TyreStewardshipFee.Size = new System.Drawing.Size(360, 16);
            this.appLabel_TyreStewardshipFee.TabIndex = 19;
            this.appLabel_TyreStewardshipFee.TabStop = false;
            // 
            // appLabel_PickTyreStewardshipFee
            // 
            this.appLabel_PickTyreStewardshipFee.ImageSize = new System.Drawing.Size(0, 0);
            this.appLabel_PickTyreStewardshipFee.Location = new System.Drawing.Point(149, 195);
            this.appLabel_PickTyreStewardshipFee.Name = "appLabel_PickTyreStewardshipFee";
            this.appLabel_PickTyreStewardshipFee.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.appLabel_PickTyreStewardshipFee.Size = new System.Drawing.Size(214, 22);
            this.appLabel_PickTyreStewardshipFee.TabIndex = 18;
            this.appLabel_PickTyreStewardshipFee.TabStop = false;
            // 
            // appSplitButton_AddTyreStewardshipFee
            // 
            this.appSplitButton_AddTyreStewardshipFee.AlwaysDropDown = true;
            this.appSplitButton_AddTyreStewardshipFee.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownClicked;
            this.appSplitButton_AddTyreStewardshipFee.ContextMenuStrip = this.contextMenuStrip_TyreStewardshipFee;
            this.appSplitButton_AddTyreStewardshipFee.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownDisabled;
            this.appSplitButton_AddTyreStewardshipFee.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownFocused;
            this.appSplitButton_AddTyreStewardshipFee.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDownHover;
            this.appSplitButton_AddTyreStewardshipFee.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.appSplitButton_AddTyreStewardshipFee.ImageKey = "DropDownNormal";
            this.appSplitButton_AddTyreStewardshipFee.Location = new System.Drawing.Point(3, 196);
            this.appSplitButton_AddTyreStewardshipFee.Name = "appSplitButton_AddTyreStewardshipFee";
            this.appSplitButton_AddTyreStewardshipFee.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.IconDropDown;
            this.appSplitButton_AddTyreStewardshipFee.Size = new System.Drawing.Size(140, 22);
            this.appSplitButton_AddTyreStewardshipFee.TabIndex = 17;
            this.appSplitButton_AddTyreStewardshipFee.Text = "Tyre Stewardship Fee";
            this.appSplitButton_AddTyreStewardshipFee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appSplitButton_AddTyreStewardshipFee.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.appSplitButton_AddTyreStewardshipFee.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip_TyreStewardshipFee
            // 
            this.contextMenuStrip_TyreStewardshipFee.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_PickTyreStewardshipFee,
            this.toolStripMenuItem_ClearTyreStewardshipFee});
            this.contextMenuStrip_TyreStewardshipFee.Name = "contextMenuStrip";
            this.contextMenuStrip_TyreStewardshipFee.Size = new System.Drawing.Size(127, 48);
            // 
            // toolStripMenuItem_PickTyreStewardshipFee
            // 
            this.toolStripMenuItem_PickTyreStewardshipFee.Name = "toolStripMenuItem_PickTyreStewardshipFee";
            this.toolStripMenuItem_PickTyreStewardshipFee.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_PickTyreStewardshipFee.Text = "Pick...";
            this.toolStripMenuItem_PickTyreStewardshipFee.Click += new System.EventHandler(this.appSplitButton_PickTyreStewardshipFee_Click);
            // 
            // toolStripMenuItem_ClearTyreStewardshipFee
            // 
            this.toolStripMenuItem_ClearTyreStewardshipFee.Name = "toolStripMenuItem_ClearTyreStewardshipFee";
            this.toolStripMenuItem_ClearTyreStewardshipFee.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem_ClearTyreStewardshipFee.Text = "Clear";
            this.toolStripMenuItem_ClearTyreStewardshipFee.Click += new System.EventHandler(this.appSplitButton_ClearTyreStewardshipFee_Click);
            // 
            // ConfigSaleProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appLabel_TyreStewardshipFee);
            this.Controls.Add(this.appLabel_PickTyreStewardshipFee);
            this.Controls.Add(this.appSplitButton_AddTyreStewardshipFee);
            this.Controls.Add(this.appLabel_EquityInsurancePrice);
            this.Controls.Add(this.appLabel_PickEquityInsurance);
            this.Controls.Add(this.appSplitButton_EquityInsurance);
            this.Controls.Add(this.appLabel_PaymentInsurancePrice);
            this.Controls.Add(this.appLabel_PickPaymentInsurance);
            this.Controls.Add(this.appCheckBox_PaymentInsuranceIsJoint);
            this.Controls.Add(this.appComboBox_PaymentInsuranceBenefit);
            this.Controls.Add(this.appSplitButton_PaymentInsurance);
            this.Controls.Add(this.appLabel_VehicleInsurancePrice);
            this.Controls.Add(this.appSplitButton_VehicleInsurance);
            this.Controls.Add(this.appLabel_PickVehicleInsurance);
            this.Controls.Add(this.appSplitButton_BreakdownInsurance);
            this.Controls.Add(this.appLabel_PickBreakdownInsurance);
            this.Controls.Add(this.appLabel_BreakdownInsurancePrice);
            this.Name = "ConfigSaleProducts";
            this.Size = new System.Drawing.Size(372, 351);
            this.contextMenuStrip_BreakdownInsurance.ResumeLayout(false);
            this.contextMenuStrip_VehicleInsurance.ResumeLayout(false);
            this.contextMenuStrip_PaymentInsurance.ResumeLayout(false);
            this.contextMenuStrip_EquityInsurance.ResumeLayout(false);
            this.contextMenuStrip_TyreStewardshipFee.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton appSplitButton_BreakdownInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PickBreakdownInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_BreakdownInsurancePrice;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_BreakdownInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PickBreakdownInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClearBreakdownInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton appSplitButton_VehicleInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PickVehicleInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_VehicleInsurancePrice;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_VehicleInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PickVehicleInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClearVehicleInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton appSplitButton_PaymentInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox appCheckBox_PaymentInsuranceIsJoint;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appComboBox_PaymentInsuranceBenefit;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PickPaymentInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PaymentInsurancePrice;
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton appSplitButton_EquityInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PickEquityInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_EquityInsurancePrice;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_EquityInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PickEquityInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClearEquityInsurance;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_PaymentInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PickPaymentInsurance;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClearPaymentInsurance;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_TyreStewardshipFee;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel_PickTyreStewardshipFee;
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton appSplitButton_AddTyreStewardshipFee;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_TyreStewardshipFee;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_PickTyreStewardshipFee;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_ClearTyreStewardshipFee;
    }
}
