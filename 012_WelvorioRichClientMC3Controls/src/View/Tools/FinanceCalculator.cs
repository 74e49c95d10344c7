using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Finance calculator view, written from FinanceCalculatorForm (its layout view is in no file): the
    /// applicants, the vehicle price, the deposit (cash and trade-in) and the finance terms of an
    /// opportunity's finance calculation, with the amount to finance and the monthly repayment.
    /// View names the layout the form chose (motor or marine); both show these fields. ControlSize is
    /// the size the layout needs.
    /// </summary>
    public class FinanceCalculator : AppViewBase
    {
        private static readonly Size LayoutSize = new Size(520, 300);

        private DOOpportunityActivityFinanceCalc calc;
        private string view;
        private AppGroupBox grpCalc;
        private AppLabel lblApplicant1;
        private AppLabel lblApplicant2;
        private AppDecimalBox decVehicleAmount;
        private AppDecimalBox decCashPayment;
        private AppDecimalBox decTradeIn;
        private AppDecimalBox decTradeInEncumbrance;
        private AppDecimalBox decInterestRate;
        private AppLabel lblPurchaseAmount;
        private AppLabel lblRepayment;

        public FinanceCalculator()
        {
            InitializeComponent();
        }

        /// <summary>The size the chosen layout needs.</summary>
        public Size ControlSize { get; set; }

        /// <summary>The layout shown (the form's motor or marine calculator view).</summary>
        public string View
        {
            get { return this.view; }
            set
            {
                this.view = value;
                this.ControlSize = value == null ? Size.Empty : LayoutSize;
            }
        }

        /// <summary>Makes customer applicant 1 or 2 of the calculation.</summary>
        public void SetCustomer(int applicant, DOContactBase customer)
        {
            if (applicant == 1)
            {
                if (this.calc != null)
                {
                    this.calc.App1CustomerId = customer.ContactId;
                    this.calc.App1Name = customer.Caption;
                }
                this.lblApplicant1.Caption = customer.Caption;
            }
            else if (applicant == 2)
            {
                if (this.calc != null)
                {
                    this.calc.App2CustomerId = customer.ContactId;
                    this.calc.App2Name = customer.Caption;
                }
                this.lblApplicant2.Caption = customer.Caption;
            }
        }

        public override void Bind(DOBase doBase)
        {
            DOOpportunityActivityFinanceCalc financeCalc = doBase as DOOpportunityActivityFinanceCalc;
            if (financeCalc != null)
            {
                try
                {
                    this.IsBinding = true;
                    this.calc = financeCalc;
                    this.lblApplicant1.Caption = financeCalc.App1Name;
                    this.lblApplicant2.Caption = financeCalc.App2Name;
                    this.decVehicleAmount.Value = financeCalc.Vehicle1Amount;
                    this.decCashPayment.Value = financeCalc.CashPaymentAmount;
                    this.decTradeIn.Value = financeCalc.TradeInAmount;
                    this.decTradeInEncumbrance.Value = financeCalc.TradeInEncumbrance;
                    this.decInterestRate.Value = financeCalc.InterestRate;
                    this.lblPurchaseAmount.Caption = financeCalc.SummaryPurchaseAmount.ToString("N2");
                    this.lblRepayment.Caption = financeCalc.RepaymentMonth.ToString("N2");
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOOpportunityActivityFinanceCalc financeCalc = doBase as DOOpportunityActivityFinanceCalc;
            if (financeCalc != null)
            {
                if (this.calc != null && !ReferenceEquals(this.calc, financeCalc))
                {
                    financeCalc.App1CustomerId = this.calc.App1CustomerId;
                    financeCalc.App1Name = this.calc.App1Name;
                    financeCalc.App2CustomerId = this.calc.App2CustomerId;
                    financeCalc.App2Name = this.calc.App2Name;
                }
                financeCalc.Vehicle1Amount = this.decVehicleAmount.Value;
                financeCalc.CashPaymentAmount = this.decCashPayment.Value;
                financeCalc.TradeInAmount = this.decTradeIn.Value;
                financeCalc.TradeInEncumbrance = this.decTradeInEncumbrance.Value;
                financeCalc.InterestRate = this.decInterestRate.Value;
            }
        }

        private void InitializeComponent()
        {
            this.grpCalc = new AppGroupBox();
            this.lblApplicant1 = new AppLabel();
            this.lblApplicant2 = new AppLabel();
            this.decVehicleAmount = new AppDecimalBox();
            this.decCashPayment = new AppDecimalBox();
            this.decTradeIn = new AppDecimalBox();
            this.decTradeInEncumbrance = new AppDecimalBox();
            this.decInterestRate = new AppDecimalBox();
            this.lblPurchaseAmount = new AppLabel();
            this.lblRepayment = new AppLabel();
            this.grpCalc.SuspendLayout();
            this.SuspendLayout();
            Control[] rows = { this.lblApplicant1, this.lblApplicant2, this.decVehicleAmount, this.decCashPayment, this.decTradeIn, this.decTradeInEncumbrance, this.decInterestRate, this.lblPurchaseAmount, this.lblRepayment };
            string[] captions = { "Applicant 1", "Applicant 2", "Vehicle Price", "Cash Deposit", "Trade-in", "Trade-in Owing", "Interest Rate %", "Amount to Finance", "Monthly Repayment" };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Location = new Point(12, 24 + i * 27);
                rows[i].Size = new Size(400, 21);
                rows[i].TabIndex = i;
                if (rows[i] is AppLabel label)
                    label.Caption = captions[i];
                else
                    ((AppTextBox)rows[i]).Caption = captions[i];
                this.grpCalc.Controls.Add(rows[i]);
            }
            this.grpCalc.Dock = DockStyle.Fill;
            this.grpCalc.Name = "grpCalc";
            this.grpCalc.Text = "Finance Calculator";
            this.Controls.Add(this.grpCalc);
            this.Name = "FinanceCalculator";
            this.Size = LayoutSize;
            this.grpCalc.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
