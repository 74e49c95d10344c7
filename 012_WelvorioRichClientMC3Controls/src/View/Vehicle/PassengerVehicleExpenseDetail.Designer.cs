namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    partial class PassengerVehicleExpenseDetail
    {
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
            this.MainGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.CurRate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.CmbPart = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.pnlExpenseType = new System.Windows.Forms.Panel();
            this.RbExpense = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.RbRefund = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.LblExpenseType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.LblOriginDocDetails = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.TxtReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.LblOriginDocHeading = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.LblOriginDocCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.TxtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.CmbDealership = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.CmbCategory = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.DteExpenseDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.CmbSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.ExpensePanel = new System.Windows.Forms.Panel();
            this.RightHSplitPanel = new System.Windows.Forms.Panel();
            this.PaymentsGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.BalanceAmountField = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.PdePayments = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this.pnlPdePayBtns = new System.Windows.Forms.Panel();
            this.BtnEdit = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.BtnNew = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlExpenseInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.TaxTypeLbl = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.BaseAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.BaseAmountField = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.pnlExpenseType2 = new System.Windows.Forms.Panel();
            this.RbQuote = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.RbActual = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.CurrencyField = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.MainGroup.SuspendLayout();
            this.pnlExpenseType.SuspendLayout();
            this.ExpensePanel.SuspendLayout();
            this.RightHSplitPanel.SuspendLayout();
            this.PaymentsGroup.SuspendLayout();
            this.pnlPdePayBtns.SuspendLayout();
            this.pnlExpenseInfo.SuspendLayout();
            this.pnlExpenseType2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainGroup
            // 
            this.MainGroup.Controls.Add(this.CurRate);
            this.MainGroup.Controls.Add(this.CmbPart);
            this.MainGroup.Controls.Add(this.pnlExpenseType);
            this.MainGroup.Controls.Add(this.LblExpenseType);
            this.MainGroup.Controls.Add(this.LblOriginDocDetails);
            this.MainGroup.Controls.Add(this.TxtReference);
            this.MainGroup.Controls.Add(this.LblOriginDocHeading);
            this.MainGroup.Controls.Add(this.LblOriginDocCaption);
            this.MainGroup.Controls.Add(this.TxtDescription);
            this.MainGroup.Controls.Add(this.CmbDealership);
            this.MainGroup.Controls.Add(this.CmbCategory);
            this.MainGroup.Controls.Add(this.DteExpenseDate);
            this.MainGroup.Controls.Add(this.CmbSupplier);
            this.MainGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroup.Location = new System.Drawing.Point(0, 0);
            this.MainGroup.Name = "MainGroup";
            this.MainGroup.Size = new System.Drawing.Size(435, 532);
            this.MainGroup.TabIndex = 0;
            this.MainGroup.TabStop = false;
            this.MainGroup.Text = "Passenger Vehicle Expense Details";
            // 
            // CurRate
            // 
            this.CurRate.BlankValue = 0M;
            this.CurRate.Caption = "Currency Rate";
            this.CurRate.CaptionWidth = 60;
            this.CurRate.Location = new System.Drawing.Point(160, 164);
            this.CurRate.Name = "CurRate";
            this.CurRate.Precision = 2;
            this.CurRate.Size = new System.Drawing.Size(200, 24);
            this.CurRate.TabIndex = 5;
            this.CurRate.ValueChanged += new System.EventHandler(this.OnCurRateValueChanged);
            // 
            // CmbPart
            // 
            this.CmbPart.Caption = "Part";
            this.CmbPart.Description = "Part Description";
            this.CmbPart.IncludeSearch = true;
            this.CmbPart.Location = new System.Drawing.Point(20, 120);
            this.CmbPart.Name = "CmbPart";
            this.CmbPart.ShowDescription = true;
            this.CmbPart.Size = new System.Drawing.Size(340, 38);
            this.CmbPart.TabIndex = 4;
            this.CmbPart.SearchSelected += new System.EventHandler(this.OnCmbPartSearchSelected);
            this.CmbPart.ValueChanged += new System.EventHandler(this.OnCmbPartValueChanged);
            // 
            // pnlExpenseType
            // 
            this.pnlExpenseType.Controls.Add(this.RbExpense);
            this.pnlExpenseType.Controls.Add(this.RbRefund);
            this.pnlExpenseType.Location = new System.Drawing.Point(160, 30);
            this.pnlExpenseType.Name = "pnlExpenseType";
            this.pnlExpenseType.Size = new System.Drawing.Size(200, 24);
            this.pnlExpenseType.TabIndex = 1;
            // 
            // RbExpense
            // 
            this.RbExpense.Caption = "Expense";
            this.RbExpense.Location = new System.Drawing.Point(3, 3);
            this.RbExpense.Name = "RbExpense";
            this.RbExpense.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.RbExpense.Size = new System.Drawing.Size(100, 20);
            this.RbExpense.TabIndex = 0;
            // 
            // RbRefund
            // 
            this.RbRefund.Caption = "Refund";
            this.RbRefund.Location = new System.Drawing.Point(109, 3);
            this.RbRefund.Name = "RbRefund";
            this.RbRefund.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.RbRefund.Size = new System.Drawing.Size(80, 20);
            this.RbRefund.TabIndex = 1;
            // 
            // LblExpenseType
            // 
            this.LblExpenseType.Caption = "Expense Type";
            this.LblExpenseType.Location = new System.Drawing.Point(160, 30);
            this.LblExpenseType.Name = "LblExpenseType";
            this.LblExpenseType.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.LblExpenseType.Size = new System.Drawing.Size(200, 24);
            this.LblExpenseType.TabIndex = 10;
            this.LblExpenseType.TabStop = false;
            // 
            // LblOriginDocDetails
            // 
            this.LblOriginDocDetails.Caption = "Type";
            this.LblOriginDocDetails.Location = new System.Drawing.Point(20, 30);
            this.LblOriginDocDetails.Name = "LblOriginDocDetails";
            this.LblOriginDocDetails.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.LblOriginDocDetails.Size = new System.Drawing.Size(105, 24);
            this.LblOriginDocDetails.TabIndex = 0;
            this.LblOriginDocDetails.TabStop = false;
            // 
            // TxtReference
            // 
            this.TxtReference.Caption = "Reference";
            this.TxtReference.Location = new System.Drawing.Point(20, 228);
            this.TxtReference.Name = "TxtReference";
            this.TxtReference.Size = new System.Drawing.Size(340, 24);
            this.TxtReference.TabIndex = 7;
            // 
            // LblOriginDocHeading
            // 
            this.LblOriginDocHeading.Location = new System.Drawing.Point(160, 378);
            this.LblOriginDocHeading.Name = "LblOriginDocHeading";
            this.LblOriginDocHeading.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.LblOriginDocHeading.Size = new System.Drawing.Size(200, 106);
            this.LblOriginDocHeading.TabIndex = 11;
            this.LblOriginDocHeading.TabStop = false;
            // 
            // LblOriginDocCaption
            // 
            this.LblOriginDocCaption.Caption = "Origin Doc";
            this.LblOriginDocCaption.Location = new System.Drawing.Point(20, 378);
            this.LblOriginDocCaption.Name = "LblOriginDocCaption";
            this.LblOriginDocCaption.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.LblOriginDocCaption.Size = new System.Drawing.Size(105, 24);
            this.LblOriginDocCaption.TabIndex = 10;
            this.LblOriginDocCaption.TabStop = false;
            // 
            // TxtDescription
            // 
            this.TxtDescription.Caption = "Description";
            this.TxtDescription.Location = new System.Drawing.Point(20, 258);
            this.TxtDescription.Multiline = true;
            this.TxtDescription.Name = "TxtDescription";
            this.TxtDescription.Size = new System.Drawing.Size(340, 84);
            this.TxtDescription.TabIndex = 8;
            this.TxtDescription.TextBoxHeight = 82;
            // 
            // CmbDealership
            // 
            this.CmbDealership.Caption = "Dealership";
            this.CmbDealership.Location = new System.Drawing.Point(20, 90);
            this.CmbDealership.Name = "CmbDealership";
            this.CmbDealership.Size = new System.Drawing.Size(340, 24);
            this.CmbDealership.TabIndex = 3;
            // 
            // CmbCategory
            // 
            this.CmbCategory.Caption = "Category";
            this.CmbCategory.IncludeAddNew = true;
            this.CmbCategory.Location = new System.Drawing.Point(20, 348);
            this.CmbCategory.Name = "CmbCategory";
            this.CmbCategory.Size = new System.Drawing.Size(340, 24);
            this.CmbCategory.TabIndex = 9;
            this.CmbCategory.AddNewSelected += new System.EventHandler(this.CmbCategory_AddNewSelected);
            // 
            // DteExpenseDate
            // 
            this.DteExpenseDate.Caption = "Expense Date";
            this.DteExpenseDate.Location = new System.Drawing.Point(20, 60);
            this.DteExpenseDate.Name = "DteExpenseDate";
            this.DteExpenseDate.Size = new System.Drawing.Size(340, 24);
            this.DteExpenseDate.TabIndex = 2;
            this.DteExpenseDate.Validating += new System.ComponentModel.CancelEventHandler(this.DteExpenseDate_Validating);
            // 
            // CmbSupplier
            // 
            this.CmbSupplier.Caption = "Supplier";
            this.CmbSupplier.IncludeAddNew = true;
            this.CmbSupplier.Location = new System.Drawing.Point(20, 198);
            this.CmbSupplier.Name = "CmbSupplier";
            this.CmbSupplier.Size = new System.Drawing.Size(340, 24);
            this.CmbSupplier.TabIndex = 6;
            this.CmbSupplier.AddNewSelected += new System.EventHandler(this.CmbVendor_AddNewSelected);
            // 
            // ExpensePanel
            // 
            this.ExpensePanel.Controls.Add(this.MainGroup);
            this.ExpensePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ExpensePanel.Location = new System.Drawing.Point(0, 0);
            this.ExpensePanel.Name = "ExpensePanel";
            this.ExpensePanel.Size = new System.Drawing.Size(435, 532);
            this.ExpensePanel.TabIndex = 0;
            // 
            // RightHSplitPanel
            // 
            this.RightHSplitPanel.Controls.Add(this.PaymentsGroup);
            this.RightHSplitPanel.Controls.Add(this.pnlExpenseInfo);
            this.RightHSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightHSplitPanel.Location = new System.Drawing.Point(435, 0);
            this.RightHSplitPanel.Name = "RightHSplitPanel";
            this.RightHSplitPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.RightHSplitPanel.Size = new System.Drawing.Size(415, 532);
            this.RightHSplitPanel.TabIndex = 1;
            // 
            // PaymentsGroup
            // 
            this.PaymentsGroup.Controls.Add(this.BalanceAmountField);
            this.PaymentsGroup.Controls.Add(this.PdePayments);
            this.PaymentsGroup.Controls.Add(this.pnlPdePayBtns);
            this.PaymentsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PaymentsGroup.Location = new System.Drawing.Point(10, 182);
            this.PaymentsGroup.Name = "PaymentsGroup";
            this.PaymentsGroup.Size = new System.Drawing.Size(405, 350);
            this.PaymentsGroup.TabIndex = 1;
            this.PaymentsGroup.TabStop = false;
            this.PaymentsGroup.Text = "Payments";
            // 
            // BalanceAmountField
            // 
            this.BalanceAmountField.Caption = "Balance";
            this.BalanceAmountField.Enabled = false;
            this.BalanceAmountField.Location = new System.Drawing.Point(20, 30);
            this.BalanceAmountField.Name = "BalanceAmountField";
            this.BalanceAmountField.Size = new System.Drawing.Size(340, 24);
            this.BalanceAmountField.TabIndex = 0;
            // 
            // PdePayments
            // 
            this.PdePayments.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PdePayments.Location = new System.Drawing.Point(20, 60);
            this.PdePayments.Name = "PdePayments";
            this.PdePayments.Size = new System.Drawing.Size(340, 96);
            this.PdePayments.TabIndex = 1;
            this.PdePayments.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnPdePaymentsCommandInvoked);
            // 
            // pnlPdePayBtns
            // 
            this.pnlPdePayBtns.Controls.Add(this.BtnEdit);
            this.pnlPdePayBtns.Controls.Add(this.BtnNew);
            this.pnlPdePayBtns.Location = new System.Drawing.Point(20, 156);
            this.pnlPdePayBtns.Name = "pnlPdePayBtns";
            this.pnlPdePayBtns.Size = new System.Drawing.Size(340, 30);
            this.pnlPdePayBtns.TabIndex = 2;
            // 
            // BtnEdit
            // 
            this.BtnEdit.Caption = "Edit Selected";
            this.BtnEdit.Location = new System.Drawing.Point(112, 3);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(100, 24);
            this.BtnEdit.TabIndex = 1;
            this.BtnEdit.Click += new System.EventHandler(this.OnBtnEditClick);
            // 
            // BtnNew
            // 
            this.BtnNew.Caption = "New Payment";
            this.BtnNew.Location = new System.Drawing.Point(6, 3);
            this.BtnNew.Name = "BtnNew";
            this.BtnNew.Size = new System.Drawing.Size(100, 24);
            this.BtnNew.TabIndex = 0;
            this.BtnNew.Click += new System.EventHandler(this.OnBtnNewClick);
            // 
            // pnlExpenseInfo
            // 
            this.pnlExpenseInfo.Controls.Add(this.TaxTypeLbl);
            this.pnlExpenseInfo.Controls.Add(this.BaseAmount);
            this.pnlExpenseInfo.Controls.Add(this.BaseAmountField);
            this.pnlExpenseInfo.Controls.Add(this.pnlExpenseType2);
            this.pnlExpenseInfo.Controls.Add(this.CurrencyField);
            this.pnlExpenseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExpenseInfo.Location = new System.Drawing.Point(10, 0);
            this.pnlExpenseInfo.Name = "pnlExpenseInfo";
            this.pnlExpenseInfo.Size = new System.Drawing.Size(405, 182);
            this.pnlExpenseInfo.TabIndex = 0;
            this.pnlExpenseInfo.TabStop = false;
            this.pnlExpenseInfo.Text = "Expense Information";
            // 
            // TaxTypeLbl
            // 
            this.TaxTypeLbl.Caption = "Expense Type";
            this.TaxTypeLbl.Location = new System.Drawing.Point(20, 148);
            this.TaxTypeLbl.Name = "TaxTypeLbl";
            this.TaxTypeLbl.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.TaxTypeLbl.Size = new System.Drawing.Size(105, 24);
            this.TaxTypeLbl.TabIndex = 3;
            this.TaxTypeLbl.TabStop = false;
            // 
            // BaseAmount
            // 
            this.BaseAmount.Caption = "Rate";
            this.BaseAmount.Location = new System.Drawing.Point(20, 74);
            this.BaseAmount.Name = "BaseAmount";
            this.BaseAmount.Precision = 6;
            this.BaseAmount.Size = new System.Drawing.Size(340, 24);
            this.BaseAmount.TabIndex = 1;
            this.BaseAmount.ValueChanged += new System.EventHandler(this.BaseAmount_ValueChanged);
            // 
            // BaseAmountField
            // 
            this.BaseAmountField.Caption = "Base";
            this.BaseAmountField.Description = "Tax:";
            this.BaseAmountField.Enabled = false;
            this.BaseAmountField.Location = new System.Drawing.Point(20, 104);
            this.BaseAmountField.LockCurrency = true;
            this.BaseAmountField.Name = "BaseAmountField";
            this.BaseAmountField.ShowDescription = true;
            this.BaseAmountField.Size = new System.Drawing.Size(340, 38);
            this.BaseAmountField.TabIndex = 2;
            this.BaseAmountField.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.OnTaxRateChanged);
            // 
            // pnlExpenseType2
            // 
            this.pnlExpenseType2.Controls.Add(this.RbQuote);
            this.pnlExpenseType2.Controls.Add(this.RbActual);
            this.pnlExpenseType2.Location = new System.Drawing.Point(160, 148);
            this.pnlExpenseType2.Name = "pnlExpenseType2";
            this.pnlExpenseType2.Size = new System.Drawing.Size(200, 24);
            this.pnlExpenseType2.TabIndex = 4;
            // 
            // RbQuote
            // 
            this.RbQuote.Caption = "Quote";
            this.RbQuote.Location = new System.Drawing.Point(89, 3);
            this.RbQuote.Name = "RbQuote";
            this.RbQuote.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.RbQuote.Size = new System.Drawing.Size(80, 20);
            this.RbQuote.TabIndex = 1;
            // 
            // RbActual
            // 
            this.RbActual.Caption = "Actual";
            this.RbActual.Location = new System.Drawing.Point(3, 3);
            this.RbActual.Name = "RbActual";
            this.RbActual.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.RbActual.Size = new System.Drawing.Size(80, 20);
            this.RbActual.TabIndex = 0;
            // 
            // CurrencyField
            // 
            this.CurrencyField.Caption = "Currency";
            this.CurrencyField.Description = "Tax:";
            this.CurrencyField.Location = new System.Drawing.Point(20, 30);
            this.CurrencyField.Name = "CurrencyField";
            this.CurrencyField.ShowDescription = true;
            this.CurrencyField.Size = new System.Drawing.Size(340, 38);
            this.CurrencyField.TabIndex = 0;
            this.CurrencyField.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.OnTaxRateChanged);
            this.CurrencyField.ValueChanged += new System.EventHandler(this.CurrencyField_ValueChanged);
            // 
            // PassengerVehicleExpenseDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.RightHSplitPanel);
            this.Controls.Add(this.ExpensePanel);
            this.Name = "PassengerVehicleExpenseDetail";
            this.Size = new System.Drawing.Size(850, 532);
            this.MainGroup.ResumeLayout(false);
            this.pnlExpenseType.ResumeLayout(false);
            this.ExpensePanel.ResumeLayout(false);
            this.RightHSplitPanel.ResumeLayout(false);
            this.PaymentsGroup.ResumeLayout(false);
            this.pnlPdePayBtns.ResumeLayout(false);
            this.pnlExpenseInfo.ResumeLayout(false);
            this.pnlExpenseType2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Base.AppButton BtnEdit;
        private Base.AppButton BtnNew;
        private Base.AppCurrencyTaxBox BaseAmountField;
        private Base.AppComboBox CmbCategory;
        private Base.AppComboBox CmbDealership;
        private Base.AppComboBox CmbPart;
        private Base.AppComboBox CmbSupplier;
        private Base.AppDecimalBox CurRate;
        private Base.AppDecimalBox BaseAmount;
        private Base.AppDateTimeBox DteExpenseDate;
        private Base.AppDecimalBox BalanceAmountField;
        private Base.AppGroupBox PaymentsGroup;
        private Administration.ViewContainer PdePayments;
        private Base.AppRadioButton RbActual;
        private Base.AppRadioButton RbExpense;
        private Base.AppRadioButton RbQuote;
        private Base.AppRadioButton RbRefund;
        private Base.AppLabel LblExpenseType;
        private Base.AppLabel LblOriginDocCaption;
        private Base.AppLabel LblOriginDocDetails;
        private Base.AppLabel LblOriginDocHeading;
        private Base.AppLabel TaxTypeLbl;
        private Base.AppGroupBox MainGroup;
        private System.Windows.Forms.Panel ExpensePanel;
        private System.Windows.Forms.Panel pnlExpenseType;
        private System.Windows.Forms.Panel pnlPdePayBtns;
        private System.Windows.Forms.Panel RightHSplitPanel;
        private Base.AppGroupBox pnlExpenseInfo;
        private System.Windows.Forms.Panel pnlExpenseType2;
        private Base.AppTextBox TxtDescription;
        private Base.AppTextBox TxtReference;
        private Base.AppCurrencyTaxBox CurrencyField;
    }
}
