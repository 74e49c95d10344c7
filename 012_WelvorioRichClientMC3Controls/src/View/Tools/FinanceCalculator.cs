/*
 * A WinForms view that edits an opportunity's finance calculation. Initialize loads the choices
 * for the term period. Bind shows a calculation and holds it, with IsBinding set so that the
 * assignments start no recalculation. After that, every edit of a decimal box or the period combo
 * runs OnValueChanged: it fills the held calculation from the boxes, has the trade rules
 * recalculate, and shows the amount to finance and the monthly repayment in read-only boxes.
 * SetCustomer writes applicants to both the held calculation and the boxes.
 */
using System;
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
    /// opportunity's finance calculation (rate, term and its period), with the amount to finance and the
    /// monthly repayment, worked out again by the rules whenever an entry changes.
    /// View names the layout the form chose (motor or marine); both show these fields. ControlSize is
    /// the size the layout needs.
    /// </summary>
    public class FinanceCalculator : AppViewBase
    {
        /// <summary>
        /// This one size serves both as the control's own Size and as ControlSize once a view is
        /// set.
        /// </summary>
        private static readonly Size LayoutSize = new Size(520, 360);

        /// <summary>
        /// The calculation last passed to Bind, which is null until then. While it is null,
        /// SetCustomer only updates the text boxes and edits do not recalculate.
        /// </summary>
        private DOOpportunityActivityFinanceCalc calc;
        private string view;
        private AppGroupBox grpCalc;
        private AppTextBox txtApplicant1;
        private AppTextBox txtApplicant2;
        private AppDecimalBox decVehicleAmount;
        private AppDecimalBox decCashPayment;
        private AppDecimalBox decTradeIn;
        private AppDecimalBox decTradeInEncumbrance;
        private AppDecimalBox decInterestRate;
        private AppDecimalBox decInterestCount;
        private AppComboBox cboInterestPeriod;
        private AppTextBox txtPurchaseAmount;
        private AppTextBox txtRepayment;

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
                // Any non-null view name, motor or marine alike, gets LayoutSize. Null resets
                // ControlSize to Size.Empty.
                this.ControlSize = value == null ? Size.Empty : LayoutSize;
            }
        }

        /// <summary>Makes customer applicant 1 or 2 of the calculation.</summary>
        public void SetCustomer(int applicant, DOContactBase customer)
        {
            // Applicant numbers other than 1 or 2 are ignored. For 1 or 2, a null customer throws
            // NullReferenceException when its Caption or ContactId is read.
            if (applicant == 1)
            {
                if (this.calc != null)
                {
                    this.calc.App1CustomerId = customer.ContactId;
                    this.calc.App1Name = customer.Caption;
                }
                // The box is set even when no calculation is bound, but a later Bind overwrites it
                // with the calculation's stored name.
                this.txtApplicant1.Value = customer.Caption;
            }
            else if (applicant == 2)
            {
                if (this.calc != null)
                {
                    this.calc.App2CustomerId = customer.ContactId;
                    this.calc.App2Name = customer.Caption;
                }
                this.txtApplicant2.Value = customer.Caption;
            }
        }

        /// <summary>The term's periods are the time periods the rules work a repayment out for: week, fortnight and month.</summary>
        public override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            var bfEnvironment = GetBFEnvironment(userContext);
            // The whole TimePeriod lookup is fetched and then narrowed to the week, fortnight and
            // month ids. A stored InterestPeriodId outside those three has no item in this list.
            this.cboInterestPeriod.SetItems(bfEnvironment.FilterLookupInternalCollection(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.TimePeriod, Guid.Empty, false), new[] { (int)TimePeriod.Week, (int)TimePeriod.Fortnight, (int)TimePeriod.Month }));
        }

        public override void Bind(DOBase doBase)
        {
            DOOpportunityActivityFinanceCalc financeCalc = doBase as DOOpportunityActivityFinanceCalc;
            if (financeCalc != null)
            {
                try
                {
                    // The flag is raised first so that the boxes' ValueChanged handlers return
                    // early instead of recalculating a half-bound calculation. The finally block
                    // clears it even if an assignment throws.
                    this.IsBinding = true;
                    this.calc = financeCalc;
                    this.txtApplicant1.Value = financeCalc.App1Name;
                    this.txtApplicant2.Value = financeCalc.App2Name;
                    this.decVehicleAmount.Value = financeCalc.Vehicle1Amount;
                    this.decCashPayment.Value = financeCalc.CashPaymentAmount;
                    this.decTradeIn.Value = financeCalc.TradeInAmount;
                    this.decTradeInEncumbrance.Value = financeCalc.TradeInEncumbrance;
                    this.decInterestRate.Value = financeCalc.InterestRate;
                    this.decInterestCount.Value = financeCalc.InterestCount;
                    this.cboInterestPeriod.SelectedGuid = financeCalc.InterestPeriodId;
                    // Results are shown as text with two decimals and the current culture's group
                    // separators; for example, 12345.6 shows as "12,345.60" under en-US.
                    this.txtPurchaseAmount.Value = financeCalc.SummaryPurchaseAmount.ToString("N2");
                    this.txtRepayment.Value = financeCalc.RepaymentMonth.ToString("N2");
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
                // Applicant ids and names exist only in the held calculation, since their boxes
                // are read-only. They are therefore copied across when Fill receives a different
                // object, and are already in place when it receives the same one.
                if (this.calc != null && !ReferenceEquals(this.calc, financeCalc))
                {
                    financeCalc.App1CustomerId = this.calc.App1CustomerId;
                    financeCalc.App1Name = this.calc.App1Name;
                    financeCalc.App2CustomerId = this.calc.App2CustomerId;
                    financeCalc.App2Name = this.calc.App2Name;
                }
                // These seven fields are overwritten from the boxes on every Fill, whether or not
                // the user changed them.
                financeCalc.Vehicle1Amount = this.decVehicleAmount.Value;
                financeCalc.CashPaymentAmount = this.decCashPayment.Value;
                financeCalc.TradeInAmount = this.decTradeIn.Value;
                financeCalc.TradeInEncumbrance = this.decTradeInEncumbrance.Value;
                financeCalc.InterestRate = this.decInterestRate.Value;
                // The term box holds a decimal but the field is an int, and the cast truncates
                // toward zero, so 36.9 becomes 36.
                financeCalc.InterestCount = (int)this.decInterestCount.Value;
                financeCalc.InterestPeriodId = this.cboInterestPeriod.SelectedGuid;
            }
        }

        /// <summary>A changed entry works the calculation out again (the rules' CalculateFinanceCalc) and shows its results.</summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // Changes are ignored during Bind, and also before any calculation is bound, because
            // there is nothing to recompute.
            if (this.IsBinding || this.calc == null)
                return;
            // Fill runs first so that the rules see the current entries. The rules leave their
            // results in this.calc, which the next two lines display.
            this.Fill(this.calc);
            GetBFTrade(CurrentUserContext).CalculateFinanceCalc(this.calc);
            this.txtPurchaseAmount.Value = this.calc.SummaryPurchaseAmount.ToString("N2");
            this.txtRepayment.Value = this.calc.RepaymentMonth.ToString("N2");
        }

        /// <summary>
        /// Row i sits at y = 24 + 27·i, so the eleventh row (index 10) lands at 294. Only the
        /// decimal boxes and the combo get ValueChanged, so the read-only applicant and result
        /// boxes never trigger recalculation.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCalc = new AppGroupBox();
            this.txtApplicant1 = new AppTextBox { ReadOnlyDisabled = true };
            this.txtApplicant2 = new AppTextBox { ReadOnlyDisabled = true };
            this.decVehicleAmount = new AppDecimalBox { BlankValue = -1 };
            this.decCashPayment = new AppDecimalBox();
            this.decTradeIn = new AppDecimalBox();
            this.decTradeInEncumbrance = new AppDecimalBox();
            this.decInterestRate = new AppDecimalBox();
            this.decInterestCount = new AppDecimalBox();
            this.cboInterestPeriod = new AppComboBox();
            this.txtPurchaseAmount = new AppTextBox { ReadOnlyDisabled = true };
            this.txtRepayment = new AppTextBox { ReadOnlyDisabled = true };
            this.grpCalc.SuspendLayout();
            this.SuspendLayout();
            Control[] rows = { this.txtApplicant1, this.txtApplicant2, this.decVehicleAmount, this.decCashPayment, this.decTradeIn, this.decTradeInEncumbrance, this.decInterestRate, this.decInterestCount, this.cboInterestPeriod, this.txtPurchaseAmount, this.txtRepayment };
            string[] captions = { "Applicant 1", "Applicant 2", "Vehicle Price", "Cash Deposit", "Trade-in", "Trade-in Owing", "Interest Rate %", "Term", "Term Period", "Amount to Finance", "Monthly Repayment" };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Location = new Point(12, 24 + i * 27);
                rows[i].Size = new Size(400, 21);
                rows[i].TabIndex = i;
                if (rows[i] is AppComboBox combo)
                {
                    combo.Caption = captions[i];
                    combo.ValueChanged += this.OnValueChanged;
                }
                else
                {
                    ((AppTextBox)rows[i]).Caption = captions[i];
                    if (rows[i] is AppDecimalBox)
                        ((AppTextBox)rows[i]).ValueChanged += this.OnValueChanged;
                }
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
