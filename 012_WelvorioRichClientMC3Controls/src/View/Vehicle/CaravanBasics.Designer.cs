namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    partial class CaravanBasics
    {
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox RecordBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox PrincipleBox;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.Panel RightPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox BrandField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox ModelField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox ModelSeriesField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox ManufactureYearBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox YearField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox VinField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox ChassisField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox EnginField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox StockNoBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel StockNoField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel StockNoLabel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnStockNo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox RegistrationBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox ExRegO;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox Registered;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox RegYearField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox DeckLength;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox RegNoField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox ChassisType;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox AdditionalInformationBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox ChassisExtras;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox BodyStyleField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox FreightInformationBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox DeckWidthField;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnWebsite;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnRegistrationCheck;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton wipersBtn;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnMail;

        private System.ComponentModel.IContainer components;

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
            RecordBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            ModelSeriesField = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            ModelField = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            BrandField = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            PrincipleBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            btnWebsite = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            EnginField = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            ChassisField = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            VinField = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            RegNoField = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            LeftPanel = new System.Windows.Forms.Panel();
            RegistrationBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            btnMail = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            wipersBtn = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            btnRegistrationCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            ExRegO = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            RegYearField = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            Registered = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            AdditionalInformationBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            ChassisExtras = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            ChassisType = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            BodyStyleField = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            ManufactureYearBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            YearField = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            DeckLength = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            RightPanel = new System.Windows.Forms.Panel();
            FreightInformationBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            DeckWidthField = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            StockNoBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            btnStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            StockNoField = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            StockNoLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            RecordBox.SuspendLayout();
            PrincipleBox.SuspendLayout();
            LeftPanel.SuspendLayout();
            RegistrationBox.SuspendLayout();
            AdditionalInformationBox.SuspendLayout();
            ManufactureYearBox.SuspendLayout();
            RightPanel.SuspendLayout();
            FreightInformationBox.SuspendLayout();
            StockNoBox.SuspendLayout();
            SuspendLayout();
            // 
            // RecordBox
            // 
            RecordBox.Controls.Add(ModelSeriesField);
            RecordBox.Controls.Add(ModelField);
            RecordBox.Controls.Add(BrandField);
            RecordBox.Dock = System.Windows.Forms.DockStyle.Top;
            RecordBox.Location = new System.Drawing.Point(0, 0);
            RecordBox.Name = "RecordBox";
            RecordBox.Size = new System.Drawing.Size(435, 111);
            RecordBox.TabIndex = 0;
            RecordBox.TabStop = false;
            RecordBox.Text = "Make && Model";
            // 
            // ModelSeriesField
            // 
            ModelSeriesField.Caption = "Variant";
            ModelSeriesField.DropDownWidth = 200;
            ModelSeriesField.IncludeAddNew = true;
            ModelSeriesField.Location = new System.Drawing.Point(20, 84);
            ModelSeriesField.Name = "ModelSeriesField";
            ModelSeriesField.Size = new System.Drawing.Size(340, 22);
            ModelSeriesField.TabIndex = 2;
            ModelSeriesField.AddNewSelected += VehicleVariant_AddNewSelected;
            // 
            // ModelField
            // 
            ModelField.Caption = "Series / Style";
            ModelField.DropDownWidth = 200;
            ModelField.IncludeAddNew = true;
            ModelField.Location = new System.Drawing.Point(20, 56);
            ModelField.Name = "ModelField";
            ModelField.Size = new System.Drawing.Size(340, 22);
            ModelField.TabIndex = 1;
            ModelField.AddNewSelected += VehicleModel_AddNewSelected;
            ModelField.ValueChanged += VehicleModel_ValueChanged;
            // 
            // BrandField
            // 
            BrandField.Caption = "Make";
            BrandField.DropDownWidth = 200;
            BrandField.IncludeAddNew = true;
            BrandField.Location = new System.Drawing.Point(20, 28);
            BrandField.Name = "BrandField";
            BrandField.Size = new System.Drawing.Size(340, 22);
            BrandField.TabIndex = 0;
            BrandField.AddNewSelected += VehicleManufacturer_AddNewSelected;
            BrandField.ValueChanged += VehicleManufacturer_ValueChanged;
            // 
            // PrincipleBox
            // 
            PrincipleBox.Controls.Add(btnWebsite);
            PrincipleBox.Controls.Add(EnginField);
            PrincipleBox.Controls.Add(ChassisField);
            PrincipleBox.Controls.Add(VinField);
            PrincipleBox.Dock = System.Windows.Forms.DockStyle.Top;
            PrincipleBox.Location = new System.Drawing.Point(10, 56);
            PrincipleBox.Name = "PrincipleBox";
            PrincipleBox.Size = new System.Drawing.Size(405, 111);
            PrincipleBox.TabIndex = 1;
            PrincipleBox.TabStop = false;
            PrincipleBox.Text = "Principal";
            // 
            // btnWebsite
            // 
            btnWebsite.Location = new System.Drawing.Point(336, 27);
            btnWebsite.Name = "btnWebsite";
            btnWebsite.Size = new System.Drawing.Size(24, 22);
            btnWebsite.TabIndex = 1;
            btnWebsite.Click += new System.EventHandler(btnWebsite_Click);
            // 
            // EnginField
            // 
            EnginField.Caption = "Engine #";
            EnginField.Location = new System.Drawing.Point(20, 84);
            EnginField.Name = "EnginField";
            EnginField.Size = new System.Drawing.Size(340, 22);
            EnginField.TabIndex = 3;
            EnginField.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            // 
            // ChassisField
            // 
            ChassisField.Caption = "Chassis #";
            ChassisField.Location = new System.Drawing.Point(20, 56);
            ChassisField.Name = "ChassisField";
            ChassisField.Size = new System.Drawing.Size(340, 22);
            ChassisField.TabIndex = 2;
            ChassisField.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            // 
            // VinField
            // 
            VinField.Caption = "VIN #";
            VinField.Location = new System.Drawing.Point(20, 28);
            VinField.Name = "VinField";
            VinField.Size = new System.Drawing.Size(310, 22);
            VinField.TabIndex = 0;
            VinField.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            VinField.Leave += VinField_Leave;
            // 
            // RegNoField
            // 
            RegNoField.Caption = "Reg. No.";
            RegNoField.Location = new System.Drawing.Point(20, 56);
            RegNoField.Name = "RegNoField";
            RegNoField.Size = new System.Drawing.Size(258, 22);
            RegNoField.TabIndex = 1;
            RegNoField.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            RegNoField.Leave += RegNoField_Leave;
            // 
            // LeftPanel
            // 
            LeftPanel.AutoScroll = true;
            LeftPanel.Controls.Add(RegistrationBox);
            LeftPanel.Controls.Add(AdditionalInformationBox);
            LeftPanel.Controls.Add(ManufactureYearBox);
            LeftPanel.Controls.Add(RecordBox);
            LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            LeftPanel.Location = new System.Drawing.Point(0, 0);
            LeftPanel.Name = "LeftPanel";
            LeftPanel.Size = new System.Drawing.Size(435, 528);
            LeftPanel.TabIndex = 0;
            // 
            // RegistrationBox
            // 
            RegistrationBox.Controls.Add(btnMail);
            RegistrationBox.Controls.Add(wipersBtn);
            RegistrationBox.Controls.Add(btnRegistrationCheck);
            RegistrationBox.Controls.Add(ExRegO);
            RegistrationBox.Controls.Add(RegYearField);
            RegistrationBox.Controls.Add(Registered);
            RegistrationBox.Controls.Add(RegNoField);
            RegistrationBox.Dock = System.Windows.Forms.DockStyle.Top;
            RegistrationBox.Location = new System.Drawing.Point(0, 306);
            RegistrationBox.Name = "RegistrationBox";
            RegistrationBox.Size = new System.Drawing.Size(435, 135);
            RegistrationBox.TabIndex = 3;
            RegistrationBox.TabStop = false;
            RegistrationBox.Text = "Registration";
            // 
            // btnMail
            // 
            btnMail.Location = new System.Drawing.Point(336, 55);
            btnMail.Name = "btnMail";
            btnMail.Size = new System.Drawing.Size(24, 22);
            btnMail.TabIndex = 10;
            btnMail.Click += new System.EventHandler(btnMail_Click);
            // 
            // wipersBtn
            // 
            wipersBtn.Location = new System.Drawing.Point(310, 55);
            wipersBtn.Name = "wipersBtn";
            wipersBtn.Size = new System.Drawing.Size(24, 22);
            wipersBtn.TabIndex = 9;
            wipersBtn.Click += new System.EventHandler(wipersBtn_Click);
            // 
            // btnRegistrationCheck
            // 
            btnRegistrationCheck.Location = new System.Drawing.Point(284, 55);
            btnRegistrationCheck.Name = "btnRegistrationCheck";
            btnRegistrationCheck.Size = new System.Drawing.Size(24, 22);
            btnRegistrationCheck.TabIndex = 2;
            btnRegistrationCheck.Click += new System.EventHandler(btnRegistrationCheck_Click);
            // 
            // ExRegO
            // 
            ExRegO.Caption = "Ex-Registered Overseas";
            ExRegO.Location = new System.Drawing.Point(20, 111);
            ExRegO.Name = "ExRegO";
            ExRegO.Size = new System.Drawing.Size(340, 17);
            ExRegO.TabIndex = 4;
            // 
            // RegYearField
            // 
            RegYearField.BlankValue = 0;
            RegYearField.Caption = "Reg. Year Local";
            RegYearField.Location = new System.Drawing.Point(20, 84);
            RegYearField.Name = "RegYearField";
            RegYearField.Precision = 0;
            RegYearField.Size = new System.Drawing.Size(340, 22);
            RegYearField.TabIndex = 3;
            // 
            // Registered
            // 
            Registered.Caption = "Registered in Flex";
            Registered.Location = new System.Drawing.Point(20, 28);
            Registered.Name = "Registered";
            Registered.Size = new System.Drawing.Size(340, 17);
            Registered.TabIndex = 0;
            Registered.ValueChanged += Registered_ValueChanged;
            // 
            // AdditionalInformationBox
            // 
            AdditionalInformationBox.Controls.Add(ChassisExtras);
            AdditionalInformationBox.Controls.Add(ChassisType);
            AdditionalInformationBox.Controls.Add(BodyStyleField);
            AdditionalInformationBox.Dock = System.Windows.Forms.DockStyle.Top;
            AdditionalInformationBox.Location = new System.Drawing.Point(0, 167);
            AdditionalInformationBox.Name = "AdditionalInformationBox";
            AdditionalInformationBox.Size = new System.Drawing.Size(435, 139);
            AdditionalInformationBox.TabIndex = 2;
            AdditionalInformationBox.TabStop = false;
            AdditionalInformationBox.Text = "Additional Chassis Details";
            // 
            // ChassisExtras
            // 
            ChassisExtras.Caption = "Chassis Extras";
            ChassisExtras.Location = new System.Drawing.Point(20, 84);
            ChassisExtras.Multiline = true;
            ChassisExtras.Name = "ChassisExtras";
            ChassisExtras.Size = new System.Drawing.Size(340, 50);
            ChassisExtras.TabIndex = 2;
            ChassisExtras.TextBoxHeight = 50;
            // 
            // ChassisType
            // 
            ChassisType.Caption = "Chassis Type";
            ChassisType.Location = new System.Drawing.Point(20, 56);
            ChassisType.Name = "ChassisType";
            ChassisType.Size = new System.Drawing.Size(340, 22);
            ChassisType.TabIndex = 1;
            // 
            // BodyStyleField
            // 
            BodyStyleField.Caption = "Body Style";
            BodyStyleField.DropDownWidth = 200;
            BodyStyleField.IncludeAddNew = true;
            BodyStyleField.Location = new System.Drawing.Point(20, 28);
            BodyStyleField.Name = "BodyStyleField";
            BodyStyleField.Size = new System.Drawing.Size(340, 22);
            BodyStyleField.TabIndex = 0;
            BodyStyleField.AddNewSelected += VehicleChassis_AddNewSelected;
            // 
            // ManufactureYearBox
            // 
            ManufactureYearBox.Controls.Add(YearField);
            ManufactureYearBox.Dock = System.Windows.Forms.DockStyle.Top;
            ManufactureYearBox.Location = new System.Drawing.Point(0, 111);
            ManufactureYearBox.Name = "ManufactureYearBox";
            ManufactureYearBox.Size = new System.Drawing.Size(435, 56);
            ManufactureYearBox.TabIndex = 1;
            ManufactureYearBox.TabStop = false;
            ManufactureYearBox.Text = "Manufacture Year";
            // 
            // YearField
            // 
            YearField.BlankValue = 0;
            YearField.Caption = "Year";
            YearField.Location = new System.Drawing.Point(20, 28);
            YearField.Name = "YearField";
            YearField.Precision = 0;
            YearField.Size = new System.Drawing.Size(340, 22);
            YearField.TabIndex = 0;
            // 
            // DeckLength
            // 
            DeckLength.BlankValue = 0;
            DeckLength.Caption = "Deck Length";
            DeckLength.Location = new System.Drawing.Point(20, 28);
            DeckLength.Name = "DeckLength";
            DeckLength.Size = new System.Drawing.Size(340, 22);
            DeckLength.TabIndex = 1;
            // 
            // RightPanel
            // 
            RightPanel.AutoScroll = true;
            RightPanel.Controls.Add(FreightInformationBox);
            RightPanel.Controls.Add(PrincipleBox);
            RightPanel.Controls.Add(StockNoBox);
            RightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            RightPanel.Location = new System.Drawing.Point(435, 0);
            RightPanel.Name = "RightPanel";
            RightPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            RightPanel.Size = new System.Drawing.Size(415, 528);
            RightPanel.TabIndex = 1;
            // 
            // FreightInformationBox
            // 
            FreightInformationBox.Controls.Add(DeckWidthField);
            FreightInformationBox.Controls.Add(DeckLength);
            FreightInformationBox.Dock = System.Windows.Forms.DockStyle.Top;
            FreightInformationBox.Location = new System.Drawing.Point(10, 167);
            FreightInformationBox.Name = "FreightInformationBox";
            FreightInformationBox.Size = new System.Drawing.Size(405, 88);
            FreightInformationBox.TabIndex = 2;
            FreightInformationBox.TabStop = false;
            FreightInformationBox.Text = "Freight Information";
            // 
            // DeckWidthField
            // 
            DeckWidthField.BlankValue = 0;
            DeckWidthField.Caption = "Deck Width";
            DeckWidthField.Location = new System.Drawing.Point(20, 56);
            DeckWidthField.Name = "DeckWidthField";
            DeckWidthField.Size = new System.Drawing.Size(340, 22);
            DeckWidthField.TabIndex = 2;
            // 
            // StockNoBox
            // 
            StockNoBox.Controls.Add(btnStockNo);
            StockNoBox.Controls.Add(StockNoField);
            StockNoBox.Controls.Add(StockNoLabel);
            StockNoBox.Dock = System.Windows.Forms.DockStyle.Top;
            StockNoBox.Location = new System.Drawing.Point(10, 0);
            StockNoBox.Name = "StockNoBox";
            StockNoBox.Size = new System.Drawing.Size(405, 56);
            StockNoBox.TabIndex = 0;
            StockNoBox.TabStop = false;
            StockNoBox.Text = "Stock";
            // 
            // btnStockNo
            // 
            btnStockNo.Caption = "NA";
            btnStockNo.Location = new System.Drawing.Point(263, 28);
            btnStockNo.Name = "btnStockNo";
            btnStockNo.Size = new System.Drawing.Size(97, 22);
            btnStockNo.TabIndex = 2;
            btnStockNo.Click += StockNoField_Click;
            // 
            // StockNoField
            // 
            StockNoField.ImageSize = new System.Drawing.Size(0, 0);
            StockNoField.Location = new System.Drawing.Point(160, 28);
            StockNoField.Name = "StockNoField";
            StockNoField.Size = new System.Drawing.Size(97, 22);
            StockNoField.TabIndex = 1;
            StockNoField.TabStop = false;
            // 
            // StockNoLabel
            // 
            StockNoLabel.Caption = "Stock No. :";
            StockNoLabel.ImageSize = new System.Drawing.Size(0, 0);
            StockNoLabel.Location = new System.Drawing.Point(20, 28);
            StockNoLabel.Name = "StockNoLabel";
            StockNoLabel.Size = new System.Drawing.Size(105, 17);
            StockNoLabel.TabIndex = 0;
            StockNoLabel.TabStop = false;
            // 
            // CaravanBasics
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(RightPanel);
            Controls.Add(LeftPanel);
            Name = "CaravanBasics";
            Size = new System.Drawing.Size(850, 528);
            ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.None;
            RecordBox.ResumeLayout(false);
            PrincipleBox.ResumeLayout(false);
            LeftPanel.ResumeLayout(false);
            RegistrationBox.ResumeLayout(false);
            AdditionalInformationBox.ResumeLayout(false);
            ManufactureYearBox.ResumeLayout(false);
            RightPanel.ResumeLayout(false);
            FreightInformationBox.ResumeLayout(false);
            StockNoBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
