using Welvorio.RichClient.MC3Controls.View.Base;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    partial class VehicleCostCalculatorForm
    {
        private System.ComponentModel.IContainer components;
        private Panel panelButtons;
        private AppButton controlButtonClose;
        private AppButton controlButtonShowVehicleCostChart;
        private Panel panelRight;
        private AppComboBox controlEditVehicleCurrency;
        private AppGroupBox groupBoxHomeMarket;
        private Panel panelLeft;
        private AppGroupBox groupBoxCosts;
        private AppDecimalBox controlEditVehicleCost;
        private AppComboBox controlEditVehicleTaxStatus;
        private AppComboBox controlEditEmissionsTaxStatus;
        private AppDecimalBox controlEditEmissionsCost;
        private AppComboBox controlEditEmissionsCurrency;
        private AppComboBox controlEditDocumentationTaxStatus;
        private AppDecimalBox controlEditDocumentationCost;
        private AppComboBox controlEditDocumentationCurrency;
        private AppComboBox controlEditExtrasTaxStatus;
        private AppDecimalBox controlEditExtrasCost;
        private AppComboBox controlEditExtrasCurrency;
        private AppGroupBox groupBoxCurrency;
        private AppComboBox controlEditCurrency;
        private AppDecimalBox controlEditExchangeRate;
        private AppComboBox controlEditTaxStatus;
        private AppComboBox controlEditHomeMarketTaxStatus;
        private AppDecimalBox controlEditHomeMarketCost;
        private AppComboBox controlEditHomeMarketCurrency;
        private AppLabel labelDisplayCurrencyCost;
        private AppLabel labelTotalCost;
        private AppGroupBox groupBoxRange;
        private AppDecimalBox controlEditRangeBeginning;
        private AppDecimalBox controlEditRangeIncrement;
        private AppComboBox controlEditDisplayCurrency;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelButtons = new Panel();
            this.controlButtonClose = new AppButton();
            this.controlButtonShowVehicleCostChart = new AppButton();
            this.panelRight = new Panel();
            this.groupBoxRange = new AppGroupBox();
            this.controlEditRangeIncrement = new AppDecimalBox();
            this.controlEditRangeBeginning = new AppDecimalBox();
            this.groupBoxHomeMarket = new AppGroupBox();
            this.labelDisplayCurrencyCost = new AppLabel();
            this.labelTotalCost = new AppLabel();
            this.controlEditHomeMarketTaxStatus = new AppComboBox();
            this.controlEditHomeMarketCost = new AppDecimalBox();
            this.controlEditHomeMarketCurrency = new AppComboBox();
            this.controlEditVehicleCurrency = new AppComboBox();
            this.panelLeft = new Panel();
            this.groupBoxCosts = new AppGroupBox();
            this.controlEditDocumentationTaxStatus = new AppComboBox();
            this.controlEditDocumentationCost = new AppDecimalBox();
            this.controlEditDocumentationCurrency = new AppComboBox();
            this.controlEditExtrasTaxStatus = new AppComboBox();
            this.controlEditExtrasCost = new AppDecimalBox();
            this.controlEditExtrasCurrency = new AppComboBox();
            this.controlEditEmissionsTaxStatus = new AppComboBox();
            this.controlEditEmissionsCost = new AppDecimalBox();
            this.controlEditEmissionsCurrency = new AppComboBox();
            this.controlEditVehicleTaxStatus = new AppComboBox();
            this.controlEditVehicleCost = new AppDecimalBox();
            this.groupBoxCurrency = new AppGroupBox();
            this.controlEditDisplayCurrency = new AppComboBox();
            this.controlEditTaxStatus = new AppComboBox();
            this.controlEditExchangeRate = new AppDecimalBox();
            this.controlEditCurrency = new AppComboBox();
            this.panelButtons.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.groupBoxRange.SuspendLayout();
            this.groupBoxHomeMarket.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.groupBoxCosts.SuspendLayout();
            this.groupBoxCurrency.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.controlButtonClose);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new Point(3, 326);
            this.panelButtons.Name = ControlName_PanelButtons;
            this.panelButtons.Size = new Size(838, 33);
            this.panelButtons.TabIndex = 2;
            // 
            // controlButtonClose
            // 
            this.controlButtonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.controlButtonClose.Caption = Captions_Close;
            this.controlButtonClose.DialogResult = DialogResult.Cancel;
            this.controlButtonClose.Location = new Point(746, 3);
            this.controlButtonClose.Name = ControlName_ButtonClose;
            this.controlButtonClose.Size = new Size(80, 26);
            this.controlButtonClose.TabIndex = 0;
            // 
            // controlButtonShowVehicleCostChart
            // 
            this.controlButtonShowVehicleCostChart.Caption = Captions_ShowVehicleCostChart;
            this.controlButtonShowVehicleCostChart.Location = new Point(278, 90);
            this.controlButtonShowVehicleCostChart.Name = ControlName_ButtonShowVehicleCostChart;
            this.controlButtonShowVehicleCostChart.Size = new Size(120, 26);
            this.controlButtonShowVehicleCostChart.TabIndex = 2;
            this.controlButtonShowVehicleCostChart.Click += new System.EventHandler(this.EventHandlerControlButtonShowVehicleCostCalcClickHandler);
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.groupBoxRange);
            this.panelRight.Controls.Add(this.groupBoxHomeMarket);
            this.panelRight.Dock = DockStyle.Fill;
            this.panelRight.Location = new Point(423, 3);
            this.panelRight.Name = ControlName_PanelRight;
            this.panelRight.Padding = new Padding(10, 0, 0, 0);
            this.panelRight.Size = new Size(418, 323);
            this.panelRight.TabIndex = 1;
            // 
            // groupBoxRange
            // 
            this.groupBoxRange.Controls.Add(this.controlButtonShowVehicleCostChart);
            this.groupBoxRange.Controls.Add(this.controlEditRangeIncrement);
            this.groupBoxRange.Controls.Add(this.controlEditRangeBeginning);
            this.groupBoxRange.Dock = DockStyle.Top;
            this.groupBoxRange.Location = new Point(10, 90);
            this.groupBoxRange.Name = ControlName_GroupRange;
            this.groupBoxRange.Size = new Size(408, 129);
            this.groupBoxRange.TabIndex = 1;
            this.groupBoxRange.TabStop = false;
            this.groupBoxRange.Text = Captions_Range;
            // 
            // controlEditRangeIncrement
            // 
            this.controlEditRangeIncrement.BlankValue = 0;
            this.controlEditRangeIncrement.Caption = Captions_RangeIncrement;
            this.controlEditRangeIncrement.Key = ControlKey_RangeIncrement;
            this.controlEditRangeIncrement.Location = new Point(20, 60);
            this.controlEditRangeIncrement.Name = ControlName_RangeIncrement;
            this.controlEditRangeIncrement.Size = new Size(378, 24);
            this.controlEditRangeIncrement.TabIndex = 1;
            // 
            // controlEditRangeBeginning
            // 
            this.controlEditRangeBeginning.BlankValue = 0;
            this.controlEditRangeBeginning.Caption = Captions_RangeBeginning;
            this.controlEditRangeBeginning.Key = ControlKey_RangeBeginning;
            this.controlEditRangeBeginning.Location = new Point(20, 30);
            this.controlEditRangeBeginning.Name = ControlName_RangeBeginning;
            this.controlEditRangeBeginning.Size = new Size(378, 24);
            this.controlEditRangeBeginning.TabIndex = 0;
            // 
            // groupBoxHomeMarket
            // 
            this.groupBoxHomeMarket.Controls.Add(this.labelDisplayCurrencyCost);
            this.groupBoxHomeMarket.Controls.Add(this.labelTotalCost);
            this.groupBoxHomeMarket.Controls.Add(this.controlEditHomeMarketTaxStatus);
            this.groupBoxHomeMarket.Controls.Add(this.controlEditHomeMarketCost);
            this.groupBoxHomeMarket.Controls.Add(this.controlEditHomeMarketCurrency);
            this.groupBoxHomeMarket.Dock = DockStyle.Top;
            this.groupBoxHomeMarket.Location = new Point(10, 0);
            this.groupBoxHomeMarket.Name = ControlName_GroupHomeMarket;
            this.groupBoxHomeMarket.Size = new Size(408, 90);
            this.groupBoxHomeMarket.TabIndex = 0;
            this.groupBoxHomeMarket.TabStop = false;
            this.groupBoxHomeMarket.Text = Captions_HomeMarket;
            // 
            // labelDisplayCurrencyCost
            // 
            this.labelDisplayCurrencyCost.HelpTopic = null;
            this.labelDisplayCurrencyCost.Location = new Point(226, 60);
            this.labelDisplayCurrencyCost.Name = ControlName_LabelDisplayCurrencyCost;
            this.labelDisplayCurrencyCost.Size = new Size(172, 26);
            this.labelDisplayCurrencyCost.TabIndex = 4;
            this.labelDisplayCurrencyCost.TabStop = false;
            // 
            // labelTotalCost
            // 
            this.labelTotalCost.Caption = Captions_TotalCost;
            this.labelTotalCost.HelpTopic = null;
            this.labelTotalCost.Location = new Point(20, 60);
            this.labelTotalCost.Name = ControlName_LabelTotalCost;
            this.labelTotalCost.Size = new Size(200, 26);
            this.labelTotalCost.TabIndex = 3;
            this.labelTotalCost.TabStop = false;
            // 
            // controlEditHomeMarketTaxStatus
            // 
            this.controlEditHomeMarketTaxStatus.Caption = Captions_Blank;
            this.controlEditHomeMarketTaxStatus.CaptionWidth = 0;
            this.controlEditHomeMarketTaxStatus.Key = ControlKey_HomeMarketTaxStatus;
            this.controlEditHomeMarketTaxStatus.Location = new Point(312, 30);
            this.controlEditHomeMarketTaxStatus.Name = ControlName_HomeMarketTaxStatus;
            this.controlEditHomeMarketTaxStatus.Size = new Size(88, 24);
            this.controlEditHomeMarketTaxStatus.TabIndex = 2;
            this.controlEditHomeMarketTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditHomeMarketCost
            // 
            this.controlEditHomeMarketCost.BlankValue = 0;
            this.controlEditHomeMarketCost.Caption = Captions_Blank;
            this.controlEditHomeMarketCost.CaptionWidth = 0;
            this.controlEditHomeMarketCost.Key = ControlKey_HomeMarketCost;
            this.controlEditHomeMarketCost.Location = new Point(226, 30);
            this.controlEditHomeMarketCost.Name = ControlName_HomeMarketCost;
            this.controlEditHomeMarketCost.Size = new Size(80, 24);
            this.controlEditHomeMarketCost.TabIndex = 1;
            this.controlEditHomeMarketCost.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditHomeMarketCurrency
            // 
            this.controlEditHomeMarketCurrency.Caption = Captions_HomeMarketCurrency;
            this.controlEditHomeMarketCurrency.CaptionWidth = 100;
            this.controlEditHomeMarketCurrency.Key = ControlKey_HomeMarketCurrency;
            this.controlEditHomeMarketCurrency.Location = new Point(20, 30);
            this.controlEditHomeMarketCurrency.Name = ControlName_HomeMarketCurrency;
            this.controlEditHomeMarketCurrency.Size = new Size(200, 24);
            this.controlEditHomeMarketCurrency.TabIndex = 0;
            this.controlEditHomeMarketCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditVehicleCurrency
            // 
            this.controlEditVehicleCurrency.Caption = Captions_VehicleCurrency;
            this.controlEditVehicleCurrency.CaptionWidth = 100;
            this.controlEditVehicleCurrency.Key = ControlKey_VehicleCurrency;
            this.controlEditVehicleCurrency.Location = new Point(20, 30);
            this.controlEditVehicleCurrency.Name = ControlName_VehicleCurrency;
            this.controlEditVehicleCurrency.Size = new Size(200, 24);
            this.controlEditVehicleCurrency.TabIndex = 0;
            this.controlEditVehicleCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.groupBoxCosts);
            this.panelLeft.Controls.Add(this.groupBoxCurrency);
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Location = new Point(3, 3);
            this.panelLeft.Name = ControlName_PanelLeft;
            this.panelLeft.Size = new Size(420, 323);
            this.panelLeft.TabIndex = 0;
            // 
            // groupBoxCosts
            // 
            this.groupBoxCosts.Controls.Add(this.controlEditDocumentationTaxStatus);
            this.groupBoxCosts.Controls.Add(this.controlEditDocumentationCost);
            this.groupBoxCosts.Controls.Add(this.controlEditDocumentationCurrency);
            this.groupBoxCosts.Controls.Add(this.controlEditExtrasTaxStatus);
            this.groupBoxCosts.Controls.Add(this.controlEditExtrasCost);
            this.groupBoxCosts.Controls.Add(this.controlEditExtrasCurrency);
            this.groupBoxCosts.Controls.Add(this.controlEditEmissionsTaxStatus);
            this.groupBoxCosts.Controls.Add(this.controlEditEmissionsCost);
            this.groupBoxCosts.Controls.Add(this.controlEditEmissionsCurrency);
            this.groupBoxCosts.Controls.Add(this.controlEditVehicleTaxStatus);
            this.groupBoxCosts.Controls.Add(this.controlEditVehicleCost);
            this.groupBoxCosts.Controls.Add(this.controlEditVehicleCurrency);
            this.groupBoxCosts.Dock = DockStyle.Top;
            this.groupBoxCosts.Location = new Point(0, 150);
            this.groupBoxCosts.Name = ControlName_GroupCosts;
            this.groupBoxCosts.Size = new Size(420, 150);
            this.groupBoxCosts.TabIndex = 1;
            this.groupBoxCosts.TabStop = false;
            this.groupBoxCosts.Text = Captions_Costs;
            // 
            // controlEditDocumentationTaxStatus
            // 
            this.controlEditDocumentationTaxStatus.Caption = Captions_Blank;
            this.controlEditDocumentationTaxStatus.CaptionWidth = 0;
            this.controlEditDocumentationTaxStatus.Key = ControlKey_DocumentationTaxStatus;
            this.controlEditDocumentationTaxStatus.Location = new Point(312, 120);
            this.controlEditDocumentationTaxStatus.Name = ControlName_DocumentationTaxStatus;
            this.controlEditDocumentationTaxStatus.Size = new Size(88, 24);
            this.controlEditDocumentationTaxStatus.TabIndex = 11;
            this.controlEditDocumentationTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditDocumentationCost
            // 
            this.controlEditDocumentationCost.BlankValue = 0;
            this.controlEditDocumentationCost.Caption = Captions_Blank;
            this.controlEditDocumentationCost.CaptionWidth = 0;
            this.controlEditDocumentationCost.Key = ControlKey_DocumentationCost;
            this.controlEditDocumentationCost.Location = new Point(226, 120);
            this.controlEditDocumentationCost.Name = ControlName_DocumentationCost;
            this.controlEditDocumentationCost.Size = new Size(80, 24);
            this.controlEditDocumentationCost.TabIndex = 10;
            this.controlEditDocumentationCost.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditDocumentationCurrency
            // 
            this.controlEditDocumentationCurrency.Caption = Captions_DocumentationCurrency;
            this.controlEditDocumentationCurrency.CaptionWidth = 100;
            this.controlEditDocumentationCurrency.Key = ControlKey_DocumentationCurrency;
            this.controlEditDocumentationCurrency.Location = new Point(20, 120);
            this.controlEditDocumentationCurrency.Name = ControlName_DocumentationCurrency;
            this.controlEditDocumentationCurrency.Size = new Size(200, 24);
            this.controlEditDocumentationCurrency.TabIndex = 9;
            this.controlEditDocumentationCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditExtrasTaxStatus
            // 
            this.controlEditExtrasTaxStatus.Caption = Captions_Blank;
            this.controlEditExtrasTaxStatus.CaptionWidth = 0;
            this.controlEditExtrasTaxStatus.Key = ControlKey_ExtrasTaxStatus;
            this.controlEditExtrasTaxStatus.Location = new Point(312, 90);
            this.controlEditExtrasTaxStatus.Name = ControlName_ExtrasTaxStatus;
            this.controlEditExtrasTaxStatus.Size = new Size(88, 24);
            this.controlEditExtrasTaxStatus.TabIndex = 8;
            this.controlEditExtrasTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditExtrasCost
            // 
            this.controlEditExtrasCost.BlankValue = 0;
            this.controlEditExtrasCost.Caption = Captions_Blank;
            this.controlEditExtrasCost.CaptionWidth = 0;
            this.controlEditExtrasCost.Key = ControlKey_ExtrasCost;
            this.controlEditExtrasCost.Location = new Point(226, 90);
            this.controlEditExtrasCost.Name = ControlName_ExtrasCost;
            this.controlEditExtrasCost.Size = new Size(80, 24);
            this.controlEditExtrasCost.TabIndex = 7;
            this.controlEditExtrasCost.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditExtrasCurrency
            // 
            this.controlEditExtrasCurrency.Caption = Captions_ExtrasCurrency;
            this.controlEditExtrasCurrency.CaptionWidth = 100;
            this.controlEditExtrasCurrency.Key = ControlKey_ExtrasCurrency;
            this.controlEditExtrasCurrency.Location = new Point(20, 90);
            this.controlEditExtrasCurrency.Name = ControlName_ExtrasCurrency;
            this.controlEditExtrasCurrency.Size = new Size(200, 24);
            this.controlEditExtrasCurrency.TabIndex = 6;
            this.controlEditExtrasCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditEmissionsTaxStatus
            // 
            this.controlEditEmissionsTaxStatus.Caption = Captions_Blank;
            this.controlEditEmissionsTaxStatus.CaptionWidth = 0;
            this.controlEditEmissionsTaxStatus.Key = ControlKey_EmissionsTaxStatus;
            this.controlEditEmissionsTaxStatus.Location = new Point(312, 60);
            this.controlEditEmissionsTaxStatus.Name = ControlName_EmissionsTaxStatus;
            this.controlEditEmissionsTaxStatus.Size = new Size(88, 24);
            this.controlEditEmissionsTaxStatus.TabIndex = 5;
            this.controlEditEmissionsTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditEmissionsCost
            // 
            this.controlEditEmissionsCost.BlankValue = 0;
            this.controlEditEmissionsCost.Caption = Captions_Blank;
            this.controlEditEmissionsCost.CaptionWidth = 0;
            this.controlEditEmissionsCost.Key = ControlKey_EmissionsCost;
            this.controlEditEmissionsCost.Location = new Point(226, 60);
            this.controlEditEmissionsCost.Name = ControlName_EmissionsCost;
            this.controlEditEmissionsCost.Size = new Size(80, 24);
            this.controlEditEmissionsCost.TabIndex = 4;
            this.controlEditEmissionsCost.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditEmissionsCurrency
            // 
            this.controlEditEmissionsCurrency.Caption = Captions_EmissionsCurrency;
            this.controlEditEmissionsCurrency.CaptionWidth = 100;
            this.controlEditEmissionsCurrency.Key = ControlKey_EmissionsCurrency;
            this.controlEditEmissionsCurrency.Location = new Point(20, 60);
            this.controlEditEmissionsCurrency.Name = ControlName_EmissionsCurrency;
            this.controlEditEmissionsCurrency.Size = new Size(200, 24);
            this.controlEditEmissionsCurrency.TabIndex = 3;
            this.controlEditEmissionsCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditVehicleTaxStatus
            // 
            this.controlEditVehicleTaxStatus.Caption = Captions_Blank;
            this.controlEditVehicleTaxStatus.CaptionWidth = 0;
            this.controlEditVehicleTaxStatus.Key = ControlKey_VehicleTaxStatus;
            this.controlEditVehicleTaxStatus.Location = new Point(312, 30);
            this.controlEditVehicleTaxStatus.Name = ControlName_VehicleTaxStatus;
            this.controlEditVehicleTaxStatus.Size = new Size(88, 24);
            this.controlEditVehicleTaxStatus.TabIndex = 2;
            this.controlEditVehicleTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditVehicleCost
            // 
            this.controlEditVehicleCost.BlankValue = 0;
            this.controlEditVehicleCost.Caption = Captions_Blank;
            this.controlEditVehicleCost.CaptionWidth = 0;
            this.controlEditVehicleCost.Key = ControlKey_VehicleCost;
            this.controlEditVehicleCost.Location = new Point(226, 30);
            this.controlEditVehicleCost.Name = ControlName_VehicleCost;
            this.controlEditVehicleCost.Size = new Size(80, 24);
            this.controlEditVehicleCost.TabIndex = 1;
            this.controlEditVehicleCost.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // groupBoxCurrency
            // 
            this.groupBoxCurrency.Controls.Add(this.controlEditDisplayCurrency);
            this.groupBoxCurrency.Controls.Add(this.controlEditTaxStatus);
            this.groupBoxCurrency.Controls.Add(this.controlEditExchangeRate);
            this.groupBoxCurrency.Controls.Add(this.controlEditCurrency);
            this.groupBoxCurrency.Dock = DockStyle.Top;
            this.groupBoxCurrency.Location = new Point(0, 0);
            this.groupBoxCurrency.Name = ControlName_GroupCurrency;
            this.groupBoxCurrency.Size = new Size(420, 150);
            this.groupBoxCurrency.TabIndex = 0;
            this.groupBoxCurrency.TabStop = false;
            this.groupBoxCurrency.Text = Captions_Currency;
            // 
            // controlEditDisplayCurrency
            // 
            this.controlEditDisplayCurrency.Caption = Captions_DisplayCurrency;
            this.controlEditDisplayCurrency.Key = ControlKey_DisplayCurrency;
            this.controlEditDisplayCurrency.Location = new Point(20, 120);
            this.controlEditDisplayCurrency.Name = ControlName_DisplayCurrency;
            this.controlEditDisplayCurrency.Size = new Size(380, 24);
            this.controlEditDisplayCurrency.TabIndex = 3;
            this.controlEditDisplayCurrency.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditTaxStatus
            // 
            this.controlEditTaxStatus.Caption = Captions_TaxStatus;
            this.controlEditTaxStatus.Key = ControlKey_TaxStatus;
            this.controlEditTaxStatus.Location = new Point(20, 90);
            this.controlEditTaxStatus.Name = ControlName_TaxStatus;
            this.controlEditTaxStatus.Size = new Size(380, 24);
            this.controlEditTaxStatus.TabIndex = 2;
            this.controlEditTaxStatus.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditExchangeRate
            // 
            this.controlEditExchangeRate.BlankValue = 0;
            this.controlEditExchangeRate.Caption = Captions_ExchangeRate;
            this.controlEditExchangeRate.Key = ControlKey_ExchangeRate;
            this.controlEditExchangeRate.Location = new Point(20, 60);
            this.controlEditExchangeRate.Name = ControlName_ExchangeRate;
            this.controlEditExchangeRate.Precision = 6;
            this.controlEditExchangeRate.Size = new Size(380, 24);
            this.controlEditExchangeRate.TabIndex = 1;
            this.controlEditExchangeRate.ValueChanged += new System.EventHandler(this.OnControlEditChanged);
            // 
            // controlEditCurrency
            // 
            this.controlEditCurrency.Caption = Captions_CurrencySelection;
            this.controlEditCurrency.Key = ControlKey_Currency;
            this.controlEditCurrency.Location = new Point(20, 30);
            this.controlEditCurrency.Name = ControlName_Currency;
            this.controlEditCurrency.Size = new Size(380, 24);
            this.controlEditCurrency.TabIndex = 0;
            this.controlEditCurrency.ValueChanged += new System.EventHandler(this.OnCurrencyEditExchangeRateValuesChanged);
            // 
            // VehicleCostCalculatorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.controlButtonClose;
            this.ClientSize = new Size(844, 362);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelButtons);
            this.MaximumSize = new Size(860, 400);
            this.MinimumSize = new Size(860, 400);
            this.Name = FormName_VehicleCostCalculator;
            this.Padding = new Padding(3);
            this.Text = Captions_VehicleCostCalculator;
            this.panelButtons.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.groupBoxRange.ResumeLayout(false);
            this.groupBoxHomeMarket.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.groupBoxCosts.ResumeLayout(false);
            this.groupBoxCurrency.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
