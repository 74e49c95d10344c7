namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    partial class PassengerVehicleExpensesSummary
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlNetAfterFees = new System.Windows.Forms.Panel();
            this.pnlNetAfterFeesLine = new System.Windows.Forms.Panel();
            this.lblNetAfterFeesCaption = new Base.AppLabel();
            this.lblSummaryTotalCostsAmount = new Base.AppLabel();
            this.lblTotalCostsTaxAmount = new Base.AppLabel();
            this.pnlAllInvoiceExpenses = new System.Windows.Forms.Panel();
            this.pnlLineBarFifth = new System.Windows.Forms.Panel();
            this.lblImmediateExpensesCaption = new Base.AppLabel();
            this.lblSummaryStandardExpenseAmountEstimate = new Base.AppLabel();
            this.lblInvoiceExpensesCaption = new Base.AppLabel();
            this.lblSummaryStandardExpenseAmountExact = new Base.AppLabel();
            this.pnlLineBarThird = new System.Windows.Forms.Panel();
            this.lblSummaryStandardExpenseTaxAmount = new Base.AppLabel();
            this.lblSummaryStandardExpenseTaxAmountCaption = new Base.AppLabel();
            this.lblSummaryStandardExpenseAmount = new Base.AppLabel();
            this.pnlPurchaseLocation = new System.Windows.Forms.Panel();
            this.lblSummaryPurchaseCostsLocalTaxAmount = new Base.AppLabel();
            this.lblPurchaseLocationCaption = new Base.AppLabel();
            this.lblPurchaseLocationAmount = new Base.AppLabel();
            this.pnlPurchaseImportAndLocal = new System.Windows.Forms.Panel();
            this.lblSummaryPurchaseCostsTaxAmount = new Base.AppLabel();
            this.pnlLineBarSecond = new System.Windows.Forms.Panel();
            this.lblPurchaseCostsImportAmountCaption = new Base.AppLabel();
            this.lblPurchaseCostsImportAmount = new Base.AppLabel();
            this.lblPurchaseCostsTotalCaption = new Base.AppLabel();
            this.lblPurchaseCostsLocalAmountCaption = new Base.AppLabel();
            this.lblPurchaseCostsTotalAmount = new Base.AppLabel();
            this.lblPurchaseAmount = new Base.AppLabel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlLineBarFirst = new System.Windows.Forms.Panel();
            this.lblHeaderCaption = new Base.AppLabel();
            this.pnlVehicleSummaryFrame = new System.Windows.Forms.Panel();
            this.pnlAllExpenseFrame = new System.Windows.Forms.Panel();
            this.pnlAllExpenseContainer = new System.Windows.Forms.Panel();
            this.pnlSalesLocation = new System.Windows.Forms.Panel();
            this.pnlLineBarEleventh = new System.Windows.Forms.Panel();
            this.lblAfterSaleExpenseAmountCaption = new Base.AppLabel();
            this.lblAfterSaleExpenseAmount = new Base.AppLabel();
            this.pnlNetToGross = new System.Windows.Forms.Panel();
            this.lblNetToGrossRatioCaption = new Base.AppLabel();
            this.pnlLineBarFourthAlt = new System.Windows.Forms.Panel();
            this.lblNetToGrossRatio = new Base.AppLabel();
            this.lblNetToGrossCaption = new Base.AppLabel();
            this.lblNetToGross = new Base.AppLabel();
            this.pnlGrossDetail = new System.Windows.Forms.Panel();
            this.pnlLineBarThirdAlt = new System.Windows.Forms.Panel();
            this.lblGrossCaption = new Base.AppLabel();
            this.lblGross = new Base.AppLabel();
            this.lblGrossTaxCaption = new Base.AppLabel();
            this.lblGrossTax = new Base.AppLabel();
            this.pnlNetDetail = new System.Windows.Forms.Panel();
            this.lblNetUnitCostCaption = new Base.AppLabel();
            this.lblTaxOnNetUnitCost = new Base.AppLabel();
            this.lblNetTaxOnProfitCaption = new Base.AppLabel();
            this.lblNetTaxOnProfit = new Base.AppLabel();
            this.lblNetProfitCaption = new Base.AppLabel();
            this.lblNetProfit = new Base.AppLabel();
            this.pnlAllExpenseHeader = new System.Windows.Forms.Panel();
            this.pnlLineBarFirstAlt = new System.Windows.Forms.Panel();
            this.lblAllExpenseHeaderCaption = new Base.AppLabel();
            this.pnlContainer.SuspendLayout();
            this.pnlNetAfterFees.SuspendLayout();
            this.pnlAllInvoiceExpenses.SuspendLayout();
            this.pnlPurchaseLocation.SuspendLayout();
            this.pnlPurchaseImportAndLocal.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlVehicleSummaryFrame.SuspendLayout();
            this.pnlAllExpenseFrame.SuspendLayout();
            this.pnlAllExpenseContainer.SuspendLayout();
            this.pnlSalesLocation.SuspendLayout();
            this.pnlNetToGross.SuspendLayout();
            this.pnlGrossDetail.SuspendLayout();
            this.pnlNetDetail.SuspendLayout();
            this.pnlAllExpenseHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContainer.Controls.Add(this.pnlNetAfterFees);
            this.pnlContainer.Controls.Add(this.pnlAllInvoiceExpenses);
            this.pnlContainer.Controls.Add(this.pnlPurchaseLocation);
            this.pnlContainer.Controls.Add(this.pnlPurchaseImportAndLocal);
            this.pnlContainer.Controls.Add(this.pnlHeader);
            this.pnlContainer.Location = new System.Drawing.Point(3, 3);
            this.pnlContainer.Name = "ctlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(226, 268);
            this.pnlContainer.TabIndex = 26;
            // 
            // pnlNetAfterFees
            // 
            this.pnlNetAfterFees.Controls.Add(this.pnlNetAfterFeesLine);
            this.pnlNetAfterFees.Controls.Add(this.lblNetAfterFeesCaption);
            this.pnlNetAfterFees.Controls.Add(this.lblSummaryTotalCostsAmount);
            this.pnlNetAfterFees.Controls.Add(this.lblTotalCostsTaxAmount);
            this.pnlNetAfterFees.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetAfterFees.Location = new System.Drawing.Point(0, 230);
            this.pnlNetAfterFees.Name = "ctlNetAfterFees";
            this.pnlNetAfterFees.Size = new System.Drawing.Size(226, 38);
            this.pnlNetAfterFees.TabIndex = 23;
            // 
            // pnlNetAfterFeesLine
            // 
            this.pnlNetAfterFeesLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNetAfterFeesLine.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlNetAfterFeesLine.ForeColor = System.Drawing.Color.DodgerBlue;
            this.pnlNetAfterFeesLine.Location = new System.Drawing.Point(3, 0);
            this.pnlNetAfterFeesLine.Name = "ctlLineBar";
            this.pnlNetAfterFeesLine.Size = new System.Drawing.Size(220, 1);
            this.pnlNetAfterFeesLine.TabIndex = 8;
            // 
            // lblNetAfterFeesCaption
            // 
            this.lblNetAfterFeesCaption.Caption = "Net After Fees";
            this.lblNetAfterFeesCaption.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetAfterFeesCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetAfterFeesCaption.Location = new System.Drawing.Point(3, 4);
            this.lblNetAfterFeesCaption.Name = "ctlNetAfterFeesCaption";
            this.lblNetAfterFeesCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetAfterFeesCaption.TabIndex = 5;
            this.lblNetAfterFeesCaption.TabStop = false;
            // 
            // lblSummaryTotalCostsAmount
            // 
            this.lblSummaryTotalCostsAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryTotalCostsAmount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSummaryTotalCostsAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryTotalCostsAmount.Location = new System.Drawing.Point(103, 4);
            this.lblSummaryTotalCostsAmount.Name = "ctlSummaryTotalCostsAmount";
            this.lblSummaryTotalCostsAmount.Size = new System.Drawing.Size(120, 17);
            this.lblSummaryTotalCostsAmount.TabIndex = 6;
            this.lblSummaryTotalCostsAmount.TabStop = false;
            this.lblSummaryTotalCostsAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTotalCostsTaxAmount
            // 
            this.lblTotalCostsTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalCostsTaxAmount.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblTotalCostsTaxAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblTotalCostsTaxAmount.Location = new System.Drawing.Point(103, 20);
            this.lblTotalCostsTaxAmount.Name = "ctlTotalCostsTaxAmount";
            this.lblTotalCostsTaxAmount.Size = new System.Drawing.Size(120, 15);
            this.lblTotalCostsTaxAmount.TabIndex = 7;
            this.lblTotalCostsTaxAmount.TabStop = false;
            this.lblTotalCostsTaxAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlAllInvoiceExpenses
            // 
            this.pnlAllInvoiceExpenses.Controls.Add(this.pnlLineBarFifth);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblImmediateExpensesCaption);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblSummaryStandardExpenseAmountEstimate);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblInvoiceExpensesCaption);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblSummaryStandardExpenseAmountExact);
            this.pnlAllInvoiceExpenses.Controls.Add(this.pnlLineBarThird);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblSummaryStandardExpenseTaxAmount);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblSummaryStandardExpenseTaxAmountCaption);
            this.pnlAllInvoiceExpenses.Controls.Add(this.lblSummaryStandardExpenseAmount);
            this.pnlAllInvoiceExpenses.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllInvoiceExpenses.Location = new System.Drawing.Point(0, 148);
            this.pnlAllInvoiceExpenses.Name = "ctlAllInvoiceExpenses";
            this.pnlAllInvoiceExpenses.Size = new System.Drawing.Size(226, 82);
            this.pnlAllInvoiceExpenses.TabIndex = 22;
            // 
            // pnlLineBarFifth
            // 
            this.pnlLineBarFifth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarFifth.BackColor = System.Drawing.Color.Black;
            this.pnlLineBarFifth.ForeColor = System.Drawing.Color.Black;
            this.pnlLineBarFifth.Location = new System.Drawing.Point(3, 44);
            this.pnlLineBarFifth.Name = "ctlLineBarFifth";
            this.pnlLineBarFifth.Size = new System.Drawing.Size(220, 1);
            this.pnlLineBarFifth.TabIndex = 36;
            // 
            // lblImmediateExpensesCaption
            // 
            this.lblImmediateExpensesCaption.Caption = "Immediate Expenses";
            this.lblImmediateExpensesCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblImmediateExpensesCaption.Location = new System.Drawing.Point(3, 24);
            this.lblImmediateExpensesCaption.Name = "ctlSummaryStandardExpenseAmountCaption";
            this.lblImmediateExpensesCaption.Size = new System.Drawing.Size(100, 17);
            this.lblImmediateExpensesCaption.TabIndex = 34;
            this.lblImmediateExpensesCaption.TabStop = false;
            // 
            // lblSummaryStandardExpenseAmountEstimate
            // 
            this.lblSummaryStandardExpenseAmountEstimate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryStandardExpenseAmountEstimate.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryStandardExpenseAmountEstimate.Location = new System.Drawing.Point(103, 24);
            this.lblSummaryStandardExpenseAmountEstimate.Name = "ctlSummaryStandardExpenseAmountEstimate";
            this.lblSummaryStandardExpenseAmountEstimate.Size = new System.Drawing.Size(120, 17);
            this.lblSummaryStandardExpenseAmountEstimate.TabIndex = 35;
            this.lblSummaryStandardExpenseAmountEstimate.TabStop = false;
            this.lblSummaryStandardExpenseAmountEstimate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInvoiceExpensesCaption
            // 
            this.lblInvoiceExpensesCaption.Caption = "Invoice Expenses";
            this.lblInvoiceExpensesCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblInvoiceExpensesCaption.Location = new System.Drawing.Point(3, 4);
            this.lblInvoiceExpensesCaption.Name = "ctlSummaryStandardExpenseAmountCaption";
            this.lblInvoiceExpensesCaption.Size = new System.Drawing.Size(100, 17);
            this.lblInvoiceExpensesCaption.TabIndex = 32;
            this.lblInvoiceExpensesCaption.TabStop = false;
            // 
            // lblSummaryStandardExpenseAmountExact
            // 
            this.lblSummaryStandardExpenseAmountExact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryStandardExpenseAmountExact.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryStandardExpenseAmountExact.Location = new System.Drawing.Point(103, 4);
            this.lblSummaryStandardExpenseAmountExact.Name = "ctlSummaryStandardExpenseAmountExact";
            this.lblSummaryStandardExpenseAmountExact.Size = new System.Drawing.Size(120, 17);
            this.lblSummaryStandardExpenseAmountExact.TabIndex = 33;
            this.lblSummaryStandardExpenseAmountExact.TabStop = false;
            this.lblSummaryStandardExpenseAmountExact.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlLineBarThird
            // 
            this.pnlLineBarThird.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarThird.BackColor = System.Drawing.Color.Black;
            this.pnlLineBarThird.ForeColor = System.Drawing.Color.Black;
            this.pnlLineBarThird.Location = new System.Drawing.Point(3, 0);
            this.pnlLineBarThird.Name = "ctlLineBarThird";
            this.pnlLineBarThird.Size = new System.Drawing.Size(220, 1);
            this.pnlLineBarThird.TabIndex = 31;
            // 
            // lblSummaryStandardExpenseTaxAmount
            // 
            this.lblSummaryStandardExpenseTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryStandardExpenseTaxAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryStandardExpenseTaxAmount.Location = new System.Drawing.Point(103, 64);
            this.lblSummaryStandardExpenseTaxAmount.Name = "ctlSummaryStandardExpenseTaxAmount";
            this.lblSummaryStandardExpenseTaxAmount.Size = new System.Drawing.Size(120, 15);
            this.lblSummaryStandardExpenseTaxAmount.TabIndex = 30;
            this.lblSummaryStandardExpenseTaxAmount.TabStop = false;
            this.lblSummaryStandardExpenseTaxAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSummaryStandardExpenseTaxAmountCaption
            // 
            this.lblSummaryStandardExpenseTaxAmountCaption.Caption = "Expenses Tax";
            this.lblSummaryStandardExpenseTaxAmountCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryStandardExpenseTaxAmountCaption.Location = new System.Drawing.Point(3, 48);
            this.lblSummaryStandardExpenseTaxAmountCaption.Name = "ctlSummaryStandardExpenseTaxAmountCaption";
            this.lblSummaryStandardExpenseTaxAmountCaption.Size = new System.Drawing.Size(100, 17);
            this.lblSummaryStandardExpenseTaxAmountCaption.TabIndex = 16;
            this.lblSummaryStandardExpenseTaxAmountCaption.TabStop = false;
            // 
            // lblSummaryStandardExpenseAmount
            // 
            this.lblSummaryStandardExpenseAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryStandardExpenseAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryStandardExpenseAmount.Location = new System.Drawing.Point(103, 48);
            this.lblSummaryStandardExpenseAmount.Name = "ctlSummaryStandardExpenseAmount";
            this.lblSummaryStandardExpenseAmount.Size = new System.Drawing.Size(120, 17);
            this.lblSummaryStandardExpenseAmount.TabIndex = 17;
            this.lblSummaryStandardExpenseAmount.TabStop = false;
            this.lblSummaryStandardExpenseAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlPurchaseLocation
            // 
            this.pnlPurchaseLocation.Controls.Add(this.lblSummaryPurchaseCostsLocalTaxAmount);
            this.pnlPurchaseLocation.Controls.Add(this.lblPurchaseLocationCaption);
            this.pnlPurchaseLocation.Controls.Add(this.lblPurchaseLocationAmount);
            this.pnlPurchaseLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPurchaseLocation.Location = new System.Drawing.Point(0, 111);
            this.pnlPurchaseLocation.Name = "ctlPurchaseLocation";
            this.pnlPurchaseLocation.Size = new System.Drawing.Size(226, 37);
            this.pnlPurchaseLocation.TabIndex = 21;
            // 
            // lblSummaryPurchaseCostsLocalTaxAmount
            // 
            this.lblSummaryPurchaseCostsLocalTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryPurchaseCostsLocalTaxAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryPurchaseCostsLocalTaxAmount.Location = new System.Drawing.Point(103, 19);
            this.lblSummaryPurchaseCostsLocalTaxAmount.Name = "ctlSummaryPurchaseCostsLocalTaxAmount";
            this.lblSummaryPurchaseCostsLocalTaxAmount.Size = new System.Drawing.Size(120, 15);
            this.lblSummaryPurchaseCostsLocalTaxAmount.TabIndex = 30;
            this.lblSummaryPurchaseCostsLocalTaxAmount.TabStop = false;
            this.lblSummaryPurchaseCostsLocalTaxAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPurchaseLocationCaption
            // 
            this.lblPurchaseLocationCaption.Caption = "Dealership Cost";
            this.lblPurchaseLocationCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseLocationCaption.Location = new System.Drawing.Point(3, 3);
            this.lblPurchaseLocationCaption.Name = "ctlSummaryPurchaseCostsLocalAmountCaption";
            this.lblPurchaseLocationCaption.Size = new System.Drawing.Size(100, 17);
            this.lblPurchaseLocationCaption.TabIndex = 24;
            this.lblPurchaseLocationCaption.TabStop = false;
            // 
            // lblPurchaseLocationAmount
            // 
            this.lblPurchaseLocationAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseLocationAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseLocationAmount.Location = new System.Drawing.Point(103, 3);
            this.lblPurchaseLocationAmount.Name = "ctlSummaryPurchaseCostsLocalAmount";
            this.lblPurchaseLocationAmount.Size = new System.Drawing.Size(120, 17);
            this.lblPurchaseLocationAmount.TabIndex = 25;
            this.lblPurchaseLocationAmount.TabStop = false;
            this.lblPurchaseLocationAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlPurchaseImportAndLocal
            // 
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblSummaryPurchaseCostsTaxAmount);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.pnlLineBarSecond);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseCostsImportAmountCaption);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseCostsImportAmount);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseCostsTotalCaption);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseCostsLocalAmountCaption);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseCostsTotalAmount);
            this.pnlPurchaseImportAndLocal.Controls.Add(this.lblPurchaseAmount);
            this.pnlPurchaseImportAndLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPurchaseImportAndLocal.Location = new System.Drawing.Point(0, 30);
            this.pnlPurchaseImportAndLocal.Name = "ctlPurchaseImportAndLocal";
            this.pnlPurchaseImportAndLocal.Size = new System.Drawing.Size(226, 81);
            this.pnlPurchaseImportAndLocal.TabIndex = 5;
            // 
            // lblSummaryPurchaseCostsTaxAmount
            // 
            this.lblSummaryPurchaseCostsTaxAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSummaryPurchaseCostsTaxAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSummaryPurchaseCostsTaxAmount.Location = new System.Drawing.Point(102, 63);
            this.lblSummaryPurchaseCostsTaxAmount.Name = "ctlSummaryPurchaseCostsTaxAmount";
            this.lblSummaryPurchaseCostsTaxAmount.Size = new System.Drawing.Size(120, 15);
            this.lblSummaryPurchaseCostsTaxAmount.TabIndex = 2;
            this.lblSummaryPurchaseCostsTaxAmount.TabStop = false;
            this.lblSummaryPurchaseCostsTaxAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlLineBarSecond
            // 
            this.pnlLineBarSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarSecond.BackColor = System.Drawing.Color.Black;
            this.pnlLineBarSecond.ForeColor = System.Drawing.Color.Black;
            this.pnlLineBarSecond.Location = new System.Drawing.Point(3, 43);
            this.pnlLineBarSecond.Name = "ctlLineBarSecond";
            this.pnlLineBarSecond.Size = new System.Drawing.Size(220, 1);
            this.pnlLineBarSecond.TabIndex = 3;
            // 
            // lblPurchaseCostsImportAmountCaption
            // 
            this.lblPurchaseCostsImportAmountCaption.Caption = "Dealership Import";
            this.lblPurchaseCostsImportAmountCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseCostsImportAmountCaption.Location = new System.Drawing.Point(3, 23);
            this.lblPurchaseCostsImportAmountCaption.Name = "ctlSummaryPurchaseCostsImportAmountCaption";
            this.lblPurchaseCostsImportAmountCaption.Size = new System.Drawing.Size(100, 17);
            this.lblPurchaseCostsImportAmountCaption.TabIndex = 6;
            this.lblPurchaseCostsImportAmountCaption.TabStop = false;
            // 
            // lblPurchaseCostsImportAmount
            // 
            this.lblPurchaseCostsImportAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseCostsImportAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseCostsImportAmount.Location = new System.Drawing.Point(103, 23);
            this.lblPurchaseCostsImportAmount.Name = "ctlSummaryPurchaseCostsImportAmount";
            this.lblPurchaseCostsImportAmount.Size = new System.Drawing.Size(120, 17);
            this.lblPurchaseCostsImportAmount.TabIndex = 7;
            this.lblPurchaseCostsImportAmount.TabStop = false;
            this.lblPurchaseCostsImportAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPurchaseCostsTotalCaption
            // 
            this.lblPurchaseCostsTotalCaption.Caption = "Dealership Cost";
            this.lblPurchaseCostsTotalCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseCostsTotalCaption.Location = new System.Drawing.Point(3, 47);
            this.lblPurchaseCostsTotalCaption.Name = "ctlSummaryPurchaseCostsLocalAmountCaption";
            this.lblPurchaseCostsTotalCaption.Size = new System.Drawing.Size(100, 17);
            this.lblPurchaseCostsTotalCaption.TabIndex = 0;
            this.lblPurchaseCostsTotalCaption.TabStop = false;
            // 
            // lblPurchaseCostsLocalAmountCaption
            // 
            this.lblPurchaseCostsLocalAmountCaption.Caption = "Dealership Cost";
            this.lblPurchaseCostsLocalAmountCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseCostsLocalAmountCaption.Location = new System.Drawing.Point(3, 3);
            this.lblPurchaseCostsLocalAmountCaption.Name = "lblPurchaseCostsLocalAmountCaption";
            this.lblPurchaseCostsLocalAmountCaption.Size = new System.Drawing.Size(100, 17);
            this.lblPurchaseCostsLocalAmountCaption.TabIndex = 4;
            this.lblPurchaseCostsLocalAmountCaption.TabStop = false;
            // 
            // lblPurchaseCostsTotalAmount
            // 
            this.lblPurchaseCostsTotalAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseCostsTotalAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseCostsTotalAmount.Location = new System.Drawing.Point(102, 47);
            this.lblPurchaseCostsTotalAmount.Name = "ctlSummaryPurchaseCostsLocalAmount";
            this.lblPurchaseCostsTotalAmount.Size = new System.Drawing.Size(120, 17);
            this.lblPurchaseCostsTotalAmount.TabIndex = 1;
            this.lblPurchaseCostsTotalAmount.TabStop = false;
            this.lblPurchaseCostsTotalAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPurchaseAmount
            // 
            this.lblPurchaseAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurchaseAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblPurchaseAmount.Location = new System.Drawing.Point(103, 3);
            this.lblPurchaseAmount.Name = "ctlPurchaseAmount";
            this.lblPurchaseAmount.Size = new System.Drawing.Size(120, 17);
            this.lblPurchaseAmount.TabIndex = 5;
            this.lblPurchaseAmount.TabStop = false;
            this.lblPurchaseAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlLineBarFirst);
            this.pnlHeader.Controls.Add(this.lblHeaderCaption);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "ctlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(226, 30);
            this.pnlHeader.TabIndex = 1;
            // 
            // pnlLineBarFirst
            // 
            this.pnlLineBarFirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarFirst.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFirst.ForeColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFirst.Location = new System.Drawing.Point(3, 28);
            this.pnlLineBarFirst.Name = "ctlLineBarFirst";
            this.pnlLineBarFirst.Size = new System.Drawing.Size(220, 1);
            this.pnlLineBarFirst.TabIndex = 1;
            // 
            // lblHeaderCaption
            // 
            this.lblHeaderCaption.Caption = "New Vehicle Information";
            this.lblHeaderCaption.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblHeaderCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblHeaderCaption.Location = new System.Drawing.Point(3, 3);
            this.lblHeaderCaption.Name = "ctlHeaderCaption";
            this.lblHeaderCaption.Size = new System.Drawing.Size(220, 26);
            this.lblHeaderCaption.TabIndex = 0;
            this.lblHeaderCaption.TabStop = false;
            // 
            // pnlVehicleSummaryFrame
            // 
            this.pnlVehicleSummaryFrame.BackColor = System.Drawing.Color.White;
            this.pnlVehicleSummaryFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlVehicleSummaryFrame.Controls.Add(this.pnlContainer);
            this.pnlVehicleSummaryFrame.ForeColor = System.Drawing.Color.Black;
            this.pnlVehicleSummaryFrame.Location = new System.Drawing.Point(0, 0);
            this.pnlVehicleSummaryFrame.Name = "ctlVehicleSummaryFrame";
            this.pnlVehicleSummaryFrame.Size = new System.Drawing.Size(234, 276);
            this.pnlVehicleSummaryFrame.TabIndex = 39;
            // 
            // pnlAllExpenseFrame
            // 
            this.pnlAllExpenseFrame.BackColor = System.Drawing.Color.White;
            this.pnlAllExpenseFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAllExpenseFrame.Controls.Add(this.pnlAllExpenseContainer);
            this.pnlAllExpenseFrame.ForeColor = System.Drawing.Color.Black;
            this.pnlAllExpenseFrame.Location = new System.Drawing.Point(0, 279);
            this.pnlAllExpenseFrame.Name = "ctlAllExpenseFrame";
            this.pnlAllExpenseFrame.Size = new System.Drawing.Size(234, 213);
            this.pnlAllExpenseFrame.TabIndex = 40;
            // 
            // pnlAllExpenseContainer
            // 
            this.pnlAllExpenseContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAllExpenseContainer.Controls.Add(this.pnlSalesLocation);
            this.pnlAllExpenseContainer.Controls.Add(this.pnlNetToGross);
            this.pnlAllExpenseContainer.Controls.Add(this.pnlGrossDetail);
            this.pnlAllExpenseContainer.Controls.Add(this.pnlNetDetail);
            this.pnlAllExpenseContainer.Controls.Add(this.pnlAllExpenseHeader);
            this.pnlAllExpenseContainer.Location = new System.Drawing.Point(3, 3);
            this.pnlAllExpenseContainer.Name = "ctlAllExpenseContainer";
            this.pnlAllExpenseContainer.Size = new System.Drawing.Size(226, 205);
            this.pnlAllExpenseContainer.TabIndex = 41;
            // 
            // pnlSalesLocation
            // 
            this.pnlSalesLocation.Controls.Add(this.pnlLineBarEleventh);
            this.pnlSalesLocation.Controls.Add(this.lblAfterSaleExpenseAmountCaption);
            this.pnlSalesLocation.Controls.Add(this.lblAfterSaleExpenseAmount);
            this.pnlSalesLocation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSalesLocation.Location = new System.Drawing.Point(0, 181);
            this.pnlSalesLocation.Name = "ctlSalesLocation";
            this.pnlSalesLocation.Size = new System.Drawing.Size(226, 24);
            this.pnlSalesLocation.TabIndex = 27;
            // 
            // pnlLineBarEleventh
            // 
            this.pnlLineBarEleventh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarEleventh.BackColor = System.Drawing.Color.Black;
            this.pnlLineBarEleventh.ForeColor = System.Drawing.Color.Black;
            this.pnlLineBarEleventh.Location = new System.Drawing.Point(3, 0);
            this.pnlLineBarEleventh.Name = "ctlLineBarEleventh";
            this.pnlLineBarEleventh.Size = new System.Drawing.Size(216, 1);
            this.pnlLineBarEleventh.TabIndex = 32;
            // 
            // lblAfterSaleExpenseAmountCaption
            // 
            this.lblAfterSaleExpenseAmountCaption.Caption = "Jurisdiction";
            this.lblAfterSaleExpenseAmountCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAfterSaleExpenseAmountCaption.Location = new System.Drawing.Point(3, 4);
            this.lblAfterSaleExpenseAmountCaption.Name = "ctlSummaryAfterSaleExpenseAmountCaption";
            this.lblAfterSaleExpenseAmountCaption.Size = new System.Drawing.Size(100, 17);
            this.lblAfterSaleExpenseAmountCaption.TabIndex = 4;
            this.lblAfterSaleExpenseAmountCaption.TabStop = false;
            // 
            // lblAfterSaleExpenseAmount
            // 
            this.lblAfterSaleExpenseAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAfterSaleExpenseAmount.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAfterSaleExpenseAmount.Location = new System.Drawing.Point(99, 4);
            this.lblAfterSaleExpenseAmount.Name = "ctlSummaryAfterSaleExpenseAmount";
            this.lblAfterSaleExpenseAmount.Size = new System.Drawing.Size(120, 17);
            this.lblAfterSaleExpenseAmount.TabIndex = 5;
            this.lblAfterSaleExpenseAmount.TabStop = false;
            this.lblAfterSaleExpenseAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlNetToGross
            // 
            this.pnlNetToGross.Controls.Add(this.lblNetToGrossRatioCaption);
            this.pnlNetToGross.Controls.Add(this.pnlLineBarFourthAlt);
            this.pnlNetToGross.Controls.Add(this.lblNetToGrossRatio);
            this.pnlNetToGross.Controls.Add(this.lblNetToGrossCaption);
            this.pnlNetToGross.Controls.Add(this.lblNetToGross);
            this.pnlNetToGross.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetToGross.Location = new System.Drawing.Point(0, 137);
            this.pnlNetToGross.Name = "ctlNetToGross";
            this.pnlNetToGross.Size = new System.Drawing.Size(226, 44);
            this.pnlNetToGross.TabIndex = 26;
            // 
            // lblNetToGrossRatioCaption
            // 
            this.lblNetToGrossRatioCaption.Caption = "Net To Gross";
            this.lblNetToGrossRatioCaption.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetToGrossRatioCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetToGrossRatioCaption.Location = new System.Drawing.Point(3, 24);
            this.lblNetToGrossRatioCaption.Name = "ctlSummaryNetToGrossRatioExact";
            this.lblNetToGrossRatioCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetToGrossRatioCaption.TabIndex = 6;
            this.lblNetToGrossRatioCaption.TabStop = false;
            // 
            // pnlLineBarFourthAlt
            // 
            this.pnlLineBarFourthAlt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarFourthAlt.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFourthAlt.ForeColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFourthAlt.Location = new System.Drawing.Point(3, 0);
            this.pnlLineBarFourthAlt.Name = "ctlLineBarFourthAlt";
            this.pnlLineBarFourthAlt.Size = new System.Drawing.Size(216, 1);
            this.pnlLineBarFourthAlt.TabIndex = 8;
            // 
            // lblNetToGrossRatio
            // 
            this.lblNetToGrossRatio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetToGrossRatio.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetToGrossRatio.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetToGrossRatio.Location = new System.Drawing.Point(99, 24);
            this.lblNetToGrossRatio.Name = "ctlNetToGrossRatio";
            this.lblNetToGrossRatio.Size = new System.Drawing.Size(120, 17);
            this.lblNetToGrossRatio.TabIndex = 7;
            this.lblNetToGrossRatio.TabStop = false;
            this.lblNetToGrossRatio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNetToGrossCaption
            // 
            this.lblNetToGrossCaption.Caption = "Net To Gross";
            this.lblNetToGrossCaption.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetToGrossCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetToGrossCaption.Location = new System.Drawing.Point(3, 4);
            this.lblNetToGrossCaption.Name = "ctlNetToGrossCaption";
            this.lblNetToGrossCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetToGrossCaption.TabIndex = 2;
            this.lblNetToGrossCaption.TabStop = false;
            // 
            // lblNetToGross
            // 
            this.lblNetToGross.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetToGross.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetToGross.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetToGross.Location = new System.Drawing.Point(99, 4);
            this.lblNetToGross.Name = "ctlNetToGross";
            this.lblNetToGross.Size = new System.Drawing.Size(120, 17);
            this.lblNetToGross.TabIndex = 3;
            this.lblNetToGross.TabStop = false;
            this.lblNetToGross.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlGrossDetail
            // 
            this.pnlGrossDetail.Controls.Add(this.pnlLineBarThirdAlt);
            this.pnlGrossDetail.Controls.Add(this.lblGrossCaption);
            this.pnlGrossDetail.Controls.Add(this.lblGross);
            this.pnlGrossDetail.Controls.Add(this.lblGrossTaxCaption);
            this.pnlGrossDetail.Controls.Add(this.lblGrossTax);
            this.pnlGrossDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGrossDetail.Location = new System.Drawing.Point(0, 93);
            this.pnlGrossDetail.Name = "ctlGrossDetail";
            this.pnlGrossDetail.Size = new System.Drawing.Size(226, 44);
            this.pnlGrossDetail.TabIndex = 25;
            // 
            // pnlLineBarThirdAlt
            // 
            this.pnlLineBarThirdAlt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarThirdAlt.BackColor = System.Drawing.Color.Black;
            this.pnlLineBarThirdAlt.ForeColor = System.Drawing.Color.Black;
            this.pnlLineBarThirdAlt.Location = new System.Drawing.Point(3, 0);
            this.pnlLineBarThirdAlt.Name = "ctlLineBarThirdAlt";
            this.pnlLineBarThirdAlt.Size = new System.Drawing.Size(216, 1);
            this.pnlLineBarThirdAlt.TabIndex = 32;
            // 
            // lblGrossCaption
            // 
            this.lblGrossCaption.Caption = "Appraised By";
            this.lblGrossCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblGrossCaption.Location = new System.Drawing.Point(3, 24);
            this.lblGrossCaption.Name = "ctlGrossCaption";
            this.lblGrossCaption.Size = new System.Drawing.Size(100, 17);
            this.lblGrossCaption.TabIndex = 6;
            this.lblGrossCaption.TabStop = false;
            // 
            // lblGross
            // 
            this.lblGross.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGross.ImageSize = new System.Drawing.Size(0, 0);
            this.lblGross.Location = new System.Drawing.Point(99, 24);
            this.lblGross.Name = "ctlGross";
            this.lblGross.Size = new System.Drawing.Size(120, 17);
            this.lblGross.TabIndex = 7;
            this.lblGross.TabStop = false;
            this.lblGross.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblGrossTaxCaption
            // 
            this.lblGrossTaxCaption.Caption = "Appraisal";
            this.lblGrossTaxCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblGrossTaxCaption.Location = new System.Drawing.Point(3, 4);
            this.lblGrossTaxCaption.Name = "ctlGrossTaxCaption";
            this.lblGrossTaxCaption.Size = new System.Drawing.Size(100, 17);
            this.lblGrossTaxCaption.TabIndex = 4;
            this.lblGrossTaxCaption.TabStop = false;
            // 
            // lblGrossTax
            // 
            this.lblGrossTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossTax.ImageSize = new System.Drawing.Size(0, 0);
            this.lblGrossTax.Location = new System.Drawing.Point(99, 4);
            this.lblGrossTax.Name = "ctlGrossTax";
            this.lblGrossTax.Size = new System.Drawing.Size(120, 17);
            this.lblGrossTax.TabIndex = 5;
            this.lblGrossTax.TabStop = false;
            this.lblGrossTax.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlNetDetail
            // 
            this.pnlNetDetail.Controls.Add(this.lblNetUnitCostCaption);
            this.pnlNetDetail.Controls.Add(this.lblTaxOnNetUnitCost);
            this.pnlNetDetail.Controls.Add(this.lblNetTaxOnProfitCaption);
            this.pnlNetDetail.Controls.Add(this.lblNetTaxOnProfit);
            this.pnlNetDetail.Controls.Add(this.lblNetProfitCaption);
            this.pnlNetDetail.Controls.Add(this.lblNetProfit);
            this.pnlNetDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetDetail.Location = new System.Drawing.Point(0, 30);
            this.pnlNetDetail.Name = "ctlNetDetail";
            this.pnlNetDetail.Size = new System.Drawing.Size(226, 63);
            this.pnlNetDetail.TabIndex = 24;
            // 
            // lblNetUnitCostCaption
            // 
            this.lblNetUnitCostCaption.Caption = "Unit Cost";
            this.lblNetUnitCostCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetUnitCostCaption.Location = new System.Drawing.Point(3, 43);
            this.lblNetUnitCostCaption.Name = "ctlNetUnitCostCaption";
            this.lblNetUnitCostCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetUnitCostCaption.TabIndex = 8;
            this.lblNetUnitCostCaption.TabStop = false;
            // 
            // lblTaxOnNetUnitCost
            // 
            this.lblTaxOnNetUnitCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTaxOnNetUnitCost.ImageSize = new System.Drawing.Size(0, 0);
            this.lblTaxOnNetUnitCost.Location = new System.Drawing.Point(99, 43);
            this.lblTaxOnNetUnitCost.Name = "ctlTaxOnNetUnitCost";
            this.lblTaxOnNetUnitCost.Size = new System.Drawing.Size(120, 17);
            this.lblTaxOnNetUnitCost.TabIndex = 9;
            this.lblTaxOnNetUnitCost.TabStop = false;
            this.lblTaxOnNetUnitCost.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNetTaxOnProfitCaption
            // 
            this.lblNetTaxOnProfitCaption.Caption = "Tax On Profit";
            this.lblNetTaxOnProfitCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetTaxOnProfitCaption.Location = new System.Drawing.Point(3, 23);
            this.lblNetTaxOnProfitCaption.Name = "ctlNetTaxOnProfitCaption";
            this.lblNetTaxOnProfitCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetTaxOnProfitCaption.TabIndex = 6;
            this.lblNetTaxOnProfitCaption.TabStop = false;
            // 
            // lblNetTaxOnProfit
            // 
            this.lblNetTaxOnProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetTaxOnProfit.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetTaxOnProfit.Location = new System.Drawing.Point(99, 23);
            this.lblNetTaxOnProfit.Name = "ctlNetTaxOnProfit";
            this.lblNetTaxOnProfit.Size = new System.Drawing.Size(120, 17);
            this.lblNetTaxOnProfit.TabIndex = 7;
            this.lblNetTaxOnProfit.TabStop = false;
            this.lblNetTaxOnProfit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNetProfitCaption
            // 
            this.lblNetProfitCaption.Caption = "Profit";
            this.lblNetProfitCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetProfitCaption.Location = new System.Drawing.Point(3, 3);
            this.lblNetProfitCaption.Name = "ctlNetProfitCaption";
            this.lblNetProfitCaption.Size = new System.Drawing.Size(100, 17);
            this.lblNetProfitCaption.TabIndex = 4;
            this.lblNetProfitCaption.TabStop = false;
            // 
            // lblNetProfit
            // 
            this.lblNetProfit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetProfit.ImageSize = new System.Drawing.Size(0, 0);
            this.lblNetProfit.Location = new System.Drawing.Point(99, 3);
            this.lblNetProfit.Name = "ctlNetProfit";
            this.lblNetProfit.Size = new System.Drawing.Size(120, 17);
            this.lblNetProfit.TabIndex = 5;
            this.lblNetProfit.TabStop = false;
            this.lblNetProfit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlAllExpenseHeader
            // 
            this.pnlAllExpenseHeader.Controls.Add(this.pnlLineBarFirstAlt);
            this.pnlAllExpenseHeader.Controls.Add(this.lblAllExpenseHeaderCaption);
            this.pnlAllExpenseHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAllExpenseHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlAllExpenseHeader.Name = "ctlAllExpenseHeader";
            this.pnlAllExpenseHeader.Size = new System.Drawing.Size(226, 30);
            this.pnlAllExpenseHeader.TabIndex = 23;
            // 
            // pnlLineBarFirstAlt
            // 
            this.pnlLineBarFirstAlt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLineBarFirstAlt.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFirstAlt.ForeColor = System.Drawing.Color.DodgerBlue;
            this.pnlLineBarFirstAlt.Location = new System.Drawing.Point(3, 28);
            this.pnlLineBarFirstAlt.Name = "ctlLineBarFirstAlt";
            this.pnlLineBarFirstAlt.Size = new System.Drawing.Size(216, 1);
            this.pnlLineBarFirstAlt.TabIndex = 1;
            // 
            // lblAllExpenseHeaderCaption
            // 
            this.lblAllExpenseHeaderCaption.Caption = "Expense Summary";
            this.lblAllExpenseHeaderCaption.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblAllExpenseHeaderCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAllExpenseHeaderCaption.Location = new System.Drawing.Point(3, 3);
            this.lblAllExpenseHeaderCaption.Name = "ctlAllExpenseHeaderCaption";
            this.lblAllExpenseHeaderCaption.Size = new System.Drawing.Size(220, 26);
            this.lblAllExpenseHeaderCaption.TabIndex = 0;
            this.lblAllExpenseHeaderCaption.TabStop = false;
            // 
            // PassengerVehicleExpensesSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.pnlAllExpenseFrame);
            this.Controls.Add(this.pnlVehicleSummaryFrame);
            this.Name = "PassengerVehicleExpensesSummary";
            this.Size = new System.Drawing.Size(236, 650);
            this.pnlContainer.ResumeLayout(false);
            this.pnlNetAfterFees.ResumeLayout(false);
            this.pnlAllInvoiceExpenses.ResumeLayout(false);
            this.pnlPurchaseLocation.ResumeLayout(false);
            this.pnlPurchaseImportAndLocal.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlVehicleSummaryFrame.ResumeLayout(false);
            this.pnlAllExpenseFrame.ResumeLayout(false);
            this.pnlAllExpenseContainer.ResumeLayout(false);
            this.pnlSalesLocation.ResumeLayout(false);
            this.pnlNetToGross.ResumeLayout(false);
            this.pnlGrossDetail.ResumeLayout(false);
            this.pnlNetDetail.ResumeLayout(false);
            this.pnlAllExpenseHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlLineBarFirst;
        private Base.AppLabel lblHeaderCaption;
        private System.Windows.Forms.Panel pnlAllInvoiceExpenses;
        private Base.AppLabel lblSummaryStandardExpenseTaxAmount;
        private Base.AppLabel lblSummaryStandardExpenseTaxAmountCaption;
        private Base.AppLabel lblSummaryStandardExpenseAmount;
        private System.Windows.Forms.Panel pnlPurchaseLocation;
        private Base.AppLabel lblSummaryPurchaseCostsLocalTaxAmount;
        private Base.AppLabel lblPurchaseLocationCaption;
        private Base.AppLabel lblPurchaseLocationAmount;
        private System.Windows.Forms.Panel pnlPurchaseImportAndLocal;
        private Base.AppLabel lblSummaryPurchaseCostsTaxAmount;
        private System.Windows.Forms.Panel pnlLineBarSecond;
        private Base.AppLabel lblPurchaseCostsImportAmountCaption;
        private Base.AppLabel lblPurchaseCostsImportAmount;
        private Base.AppLabel lblPurchaseCostsTotalCaption;
        private Base.AppLabel lblPurchaseCostsLocalAmountCaption;
        private Base.AppLabel lblPurchaseCostsTotalAmount;
        private System.Windows.Forms.Panel pnlNetAfterFees;
        private Base.AppLabel lblNetAfterFeesCaption;
        private Base.AppLabel lblSummaryTotalCostsAmount;
        private Base.AppLabel lblTotalCostsTaxAmount;
        private System.Windows.Forms.Panel pnlLineBarThird;
        private System.Windows.Forms.Panel pnlNetAfterFeesLine;
        private Base.AppLabel lblImmediateExpensesCaption;
        private Base.AppLabel lblSummaryStandardExpenseAmountEstimate;
        private Base.AppLabel lblInvoiceExpensesCaption;
        private Base.AppLabel lblSummaryStandardExpenseAmountExact;
        private System.Windows.Forms.Panel pnlLineBarFifth;
        private System.Windows.Forms.Panel pnlVehicleSummaryFrame;
        private System.Windows.Forms.Panel pnlAllExpenseFrame;
        private System.Windows.Forms.Panel pnlAllExpenseContainer;
        private System.Windows.Forms.Panel pnlNetToGross;
        private Base.AppLabel lblNetToGrossRatioCaption;
        private System.Windows.Forms.Panel pnlLineBarFourthAlt;
        private Base.AppLabel lblNetToGrossRatio;
        private Base.AppLabel lblNetToGrossCaption;
        private Base.AppLabel lblNetToGross;
        private System.Windows.Forms.Panel pnlGrossDetail;
        private System.Windows.Forms.Panel pnlLineBarThirdAlt;
        private Base.AppLabel lblGrossCaption;
        private Base.AppLabel lblGross;
        private Base.AppLabel lblGrossTaxCaption;
        private Base.AppLabel lblGrossTax;
        private System.Windows.Forms.Panel pnlNetDetail;
        private Base.AppLabel lblNetUnitCostCaption;
        private Base.AppLabel lblTaxOnNetUnitCost;
        private Base.AppLabel lblNetTaxOnProfitCaption;
        private Base.AppLabel lblNetTaxOnProfit;
        private Base.AppLabel lblNetProfitCaption;
        private Base.AppLabel lblNetProfit;
        private System.Windows.Forms.Panel pnlAllExpenseHeader;
        private System.Windows.Forms.Panel pnlLineBarFirstAlt;
        private Base.AppLabel lblAllExpenseHeaderCaption;
        private System.Windows.Forms.Panel pnlSalesLocation;
        private System.Windows.Forms.Panel pnlLineBarEleventh;
        private Base.AppLabel lblAfterSaleExpenseAmountCaption;
        private Base.AppLabel lblAfterSaleExpenseAmount;
        private Base.AppLabel lblPurchaseAmount;
    }
}
