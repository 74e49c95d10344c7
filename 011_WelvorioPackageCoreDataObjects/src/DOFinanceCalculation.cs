/*
 * Holds finance calculation figures (interest terms, fees, deposit, tax and repayment amounts) and
 * turns them into localized caption strings. It is not tied to a stored row: its table name is
 * empty, Id is always Guid.Empty and ignores writes, and Caption is empty. Results such as
 * FinanceAmount, RepayableTotalAmount and TotalPaymentCount are only stored here, and the caller
 * must set them before reading the captions. Each caption getter reads the current field values on
 * every call, and DepositCaption is rebuilt inside FinanceFooterCaption and
 * RepayableTotalAmountCaptionV2 rather than cached.
 */
namespace Welvorio.Package.Core.DataObjects
{
    #region Using Directives

    using System;
    using GarveRo.Core.DataObjects;

    #endregion

    [Serializable, DatabaseTable("")]
    public sealed class DOFinanceCalculation : DOBaseCustom
    {
        #region Constructors

        public DOFinanceCalculation()
            : this(true)
        {
        }

        public DOFinanceCalculation(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #endregion

        #region Properties

        public override Guid Id
        {
            // Always Guid.Empty, and the setter discards its value, so instances cannot be told
            // apart by Id.
            get { return System.Guid.Empty; }
            set { }
        }

        public override string Caption
        {
            get { return string.Empty; }
        }

        #endregion

        #region Database Bound Properties
        /// <summary>
        /// Only the EstFee, SecRegFee, AdminFee and AdminFeePeriodEnum setters pass through
        /// StopPersistence and SetPersistenceStatusDirty; every other property stores its value
        /// directly and does not mark the object dirty.
        /// </summary>
        private int interestCount;
        private TimePeriod interestPeriodEnum;
        private decimal interestRate;
        private decimal estFee;
        private decimal secRegFee;
        private decimal adminFee;
        private TimePeriod adminFeePeriodEnum;
        private RateMethod depositRateMethodEnum;
        private decimal depositAmount;
        private TaxStatusEnum effectiveRetailPriceTaxStatusEnum;
        private decimal effectiveRetailPriceAmount;
        private decimal effectiveRetailPriceTaxAmount;
        private TaxStatusEnum onRoadCostsTaxStatusEnum;
        private decimal onRoadCostsAmount;
        private decimal onRoadCostsTaxAmount;
        private decimal cleanVehicleAmount;
        private TaxStatusEnum cleanVehicleTaxStatusEnum;
        private decimal cleanVehicleTaxAmount;
        private decimal effectiveSaleAmount;
        private decimal effectiveDepositAmount;
        private decimal financeAmount;
        private decimal financeRepaymentTotal;
        private decimal financeRepaymentPerWeek;
        private decimal financeRepaymentPerWeek48;
        private decimal repayableTotalAmount;
        private int totalPaymentCount;
        private string disclaimerName;

        [DatabaseField("InterestCount")]
        public int InterestCount
        {
            // InterestCount is paired with InterestPeriodEnum in every caption below, with the
            // period rendered as its enum member name in lower case.
            get { return this.interestCount; }
            set { this.interestCount = value; }
        }

        [DatabaseField("InterestPeriodEnum")]
        public TimePeriod InterestPeriodEnum
        {
            get { return this.interestPeriodEnum; }
            set { this.interestPeriodEnum = value; }
        }

        [DatabaseField("InterestRate")]
        public decimal InterestRate
        {
            get { return this.interestRate; }
            set { this.interestRate = value; }
        }

        [DatabaseField("EstFee")]
        public decimal EstFee
        {
            get { return this.estFee; }
            // When StopPersistence returns true the assignment is dropped; otherwise the field is
            // stored and the object is flagged dirty. SecRegFee, AdminFee and AdminFeePeriodEnum
            // follow the same pattern.
            set { if (base.StopPersistence(this.estFee, value)) { return; } this.estFee = value; SetPersistenceStatusDirty(); }
        }

        [DatabaseField("SecRegFee")]
        public decimal SecRegFee
        {
            get { return this.secRegFee; }
            set { if (base.StopPersistence(this.secRegFee, value)) { return; } this.secRegFee = value; SetPersistenceStatusDirty(); }
        }

        [DatabaseField("AdminFee")]
        public decimal AdminFee
        {
            get { return this.adminFee; }
            set { if (base.StopPersistence(this.adminFee, value)) { return; } this.adminFee = value; SetPersistenceStatusDirty(); }
        }

        [DatabaseField("AdminFeePeriodEnum")]
        public TimePeriod AdminFeePeriodEnum
        {
            get { return this.adminFeePeriodEnum; }
            set { if (base.StopPersistence(this.adminFeePeriodEnum, value)) { return; } this.adminFeePeriodEnum = value; SetPersistenceStatusDirty(); }
        }

        [DatabaseField("DepositRateMethodEnum")]
        public RateMethod DepositRateMethodEnum
        {
            get { return this.depositRateMethodEnum; }
            // Decides how DepositCaption formats DepositAmount: as a plain formatted amount or
            // with a trailing percent sign.
            set { this.depositRateMethodEnum = value; }
        }

        [DatabaseField("DepositAmount")]
        public decimal DepositAmount
        {
            get { return this.depositAmount; }
            set { this.depositAmount = value; }
        }

        [DatabaseField("EffectiveRetailPriceTaxStatusEnum")]
        public TaxStatusEnum EffectiveRetailPriceTaxStatusEnum
        {
            get { return this.effectiveRetailPriceTaxStatusEnum; }
            set { this.effectiveRetailPriceTaxStatusEnum = value; }
        }

        [DatabaseField("EffectiveRetailPriceAmount")]
        public decimal EffectiveRetailPriceAmount
        {
            get { return this.effectiveRetailPriceAmount; }
            set { this.effectiveRetailPriceAmount = value; }
        }

        [DatabaseField("EffectiveRetailPriceTaxAmount")]
        public decimal EffectiveRetailPriceTaxAmount
        {
            get { return this.effectiveRetailPriceTaxAmount; }
            set { this.effectiveRetailPriceTaxAmount = value; }
        }

        [DatabaseField("OnRoadCostsTaxStatusEnum")]
        public TaxStatusEnum OnRoadCostsTaxStatusEnum
        {
            get { return this.onRoadCostsTaxStatusEnum; }
            set { this.onRoadCostsTaxStatusEnum = value; }
        }

        [DatabaseField("OnRoadCostsAmount")]
        public decimal OnRoadCostsAmount
        {
            get { return this.onRoadCostsAmount; }
            set { this.onRoadCostsAmount = value; }
        }

        [DatabaseField("OnRoadCostsTaxAmount")]
        public decimal OnRoadCostsTaxAmount
        {
            get { return this.onRoadCostsTaxAmount; }
            set { this.onRoadCostsTaxAmount = value; }
        }

        [DatabaseField("CleanVehicleAmount")]
        public decimal CleanVehicleAmount
        {
            get { return this.cleanVehicleAmount; }
            set { this.cleanVehicleAmount = value; }
        }

        [DatabaseField("CleanVehicleTaxStatusEnum")]
        public TaxStatusEnum CleanVehicleTaxStatusEnum
        {
            get { return this.cleanVehicleTaxStatusEnum; }
            set { this.cleanVehicleTaxStatusEnum = value; }
        }

        [DatabaseField("CleanVehicleTaxAmount")]
        public decimal CleanVehicleTaxAmount
        {
            get { return this.cleanVehicleTaxAmount; }
            set { this.cleanVehicleTaxAmount = value; }
        }

        [DatabaseField("EffectiveSaleAmount")]
        public decimal EffectiveSaleAmount
        {
            get { return this.effectiveSaleAmount; }
            set { this.effectiveSaleAmount = value; }
        }

        [DatabaseField("EffectiveDepositAmount")]
        public decimal EffectiveDepositAmount
        {
            get { return this.effectiveDepositAmount; }
            set { this.effectiveDepositAmount = value; }
        }

        [DatabaseField("FinanceAmount")]
        public decimal FinanceAmount
        {
            get { return this.financeAmount; }
            set { this.financeAmount = value; }
        }

        [DatabaseField("FinanceRepaymentTotal")]
        public decimal FinanceRepaymentTotal
        {
            get { return this.financeRepaymentTotal; }
            set { this.financeRepaymentTotal = value; }
        }

        [DatabaseField("FinanceRepaymentPerWeek")]
        public decimal FinanceRepaymentPerWeek
        {
            get { return this.financeRepaymentPerWeek; }
            set { this.financeRepaymentPerWeek = value; }
        }

        [DatabaseField("FinanceRepaymentPerWeek48")]
        public decimal FinanceRepaymentPerWeek48
        {
            get { return this.financeRepaymentPerWeek48; }
            set { this.financeRepaymentPerWeek48 = value; }
        }

        [DatabaseField("RepayableTotalAmount")]
        public decimal RepayableTotalAmount
        {
            get { return this.repayableTotalAmount; }
            set { this.repayableTotalAmount = value; }
        }

        [DatabaseField("TotalPaymentCount")]
        public int TotalPaymentCount
        {
            get { return this.totalPaymentCount; }
            set { this.totalPaymentCount = value; }
        }

        [DatabaseField("DisclaimerName")]
        public string DisclaimerName
        {
            get { return this.disclaimerName; }
            set { this.disclaimerName = value; }
        }

        #endregion

        #region Non-Database Bound Properties

        public string FinanceRepaymentPerWeekCaption
        {
            // FinanceRepaymentPerWeek is the only argument, so its formatting comes entirely from
            // the placeholder in DisplayText_3.
            get { return string.Format(Language.DisplayText_3, FinanceRepaymentPerWeek); }
        }

        public string RepayableTotalAmountCaption
        {
            get { return string.Format(Language.DisplayText_4, RepayableTotalAmount); }
        }

        public string DepositCaption
        {
            get
            {
                // Fallback text that is kept when DepositAmount is non-zero but
                // DepositRateMethodEnum is neither Amount nor Percent.
                string result = Language.DisplayText_5;
                // A zero deposit wins over the rate method: DepositAmount 0 with Percent yields
                // DisplayText_6, not a formatted 0 followed by a percent sign.
                if (DepositAmount == decimal.Zero)
                {
                    result = Language.DisplayText_6;
                }
                else if (DepositRateMethodEnum == RateMethod.Amount)
                {
                    result = DepositAmount.ToString(Language.DisplayText_7);
                }
                else if (DepositRateMethodEnum == RateMethod.Percent)
                {
                    // DisplayText_8 serves as the numeric format string and the '%' character is
                    // appended afterwards, so DepositAmount 10 with Percent gives the formatted 10
                    // followed by %.
                    result = DepositAmount.ToString(Language.DisplayText_8) + '%';
                }
                return result;
            }
        }

        public string FinanceFooterCaption
        {
            get
            {
                string adminFeeText = string.Empty;
                // The admin fee fragment is built only for a positive AdminFee; zero or a negative
                // value leaves it empty, so the {5} slot of DisplayText_10 receives an empty
                // string.
                if (AdminFee > decimal.Zero)
                {
                    adminFeeText = string.Format(Language.DisplayText_9, AdminFeePeriodEnum.ToString().ToLower(), AdminFee);
                }
                // Arguments in order: InterestCount, the lower-cased InterestPeriodEnum name,
                // DepositCaption, InterestRate, EstFee plus SecRegFee as one figure (EstFee 300
                // and SecRegFee 7 give 307), the admin fee fragment, then RepayableTotalAmount.
                return string.Format(Language.DisplayText_10, InterestCount, InterestPeriodEnum.ToString().ToLower(), DepositCaption, InterestRate, EstFee + SecRegFee, adminFeeText, RepayableTotalAmount);

            }
        }

        public string FinanceFooterCaptionV2
        {
            get
            {
                // The opening fragment carries DisclaimerName, the term count with its lower-cased
                // period, and InterestRate.
                string fromTeaserText = string.Format(Language.DisplayText_11, DisclaimerName, InterestCount, InterestPeriodEnum.ToString().ToLower(), InterestRate);

                string chargesText = string.Empty;
                // One charges fragment is chosen: both AdminFee and EstFee positive uses
                // DisplayText_12, only AdminFee uses DisplayText_13, and only EstFee uses
                // DisplayText_14 with EstFee plus SecRegFee. SecRegFee is reached only through
                // EstFee, so EstFee 0 with SecRegFee 7 produces no charges text.
                if (AdminFee > decimal.Zero && EstFee > decimal.Zero)
                {
                    chargesText = string.Format(Language.DisplayText_12, AdminFee, AdminFeePeriodEnum.ToString().ToLower(), EstFee + SecRegFee);
                }
                else if (AdminFee > decimal.Zero)
                {
                    chargesText = string.Format(Language.DisplayText_13, AdminFee, AdminFeePeriodEnum.ToString().ToLower());
                }
                else if (EstFee > decimal.Zero)
                {
                    chargesText = string.Format(Language.DisplayText_14, EstFee + SecRegFee);
                }

                // The payment fragment passes the term and period, then TotalPaymentCount,
                // FinanceRepaymentPerWeek and RepayableTotalAmount.
                string paymentText = string.Format(Language.DisplayText_15, InterestCount, InterestPeriodEnum.ToString().ToLower(), TotalPaymentCount, FinanceRepaymentPerWeek, RepayableTotalAmount);

                // The three fragments are joined with no separator, so any spacing or punctuation
                // must come from the DisplayText strings themselves.
                return fromTeaserText + chargesText + paymentText;
            }
        }

        public string RepayableTotalAmountCaptionV2
        {
            get
            {
                // Reuses DepositCaption, so the zero-deposit and rate-method rules above apply
                // here as well.
                return string.Format(Language.DisplayText_16, InterestCount, InterestPeriodEnum.ToString().ToLower(), DepositCaption, TotalPaymentCount);
            }
        }

        #endregion
    }
}
