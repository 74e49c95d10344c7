/*
 * Carries one sale's summary across the JSON boundary: identifiers, audit fields, a long run of
 * monetary totals and two nested summary objects. Newtonsoft JsonProperty attributes map each
 * value to a camelCase JSON key. The class only holds data. It computes, rounds and checks
 * nothing, so every total must already be worked out by whatever fills it. Every scalar is
 * nullable, so a key that is missing from the JSON leaves the value null rather than zero. The
 * parameterless constructor is the one Newtonsoft uses when reading JSON; the long constructor
 * lets code fill any subset of values by name.
 */
using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// Holds plain get/set properties with no logic behind them. Any property may be changed at any
    /// time after construction, and nothing keeps related fields in step. For example, no code here
    /// ensures that a profit value equals its amount minus its purchase amount, or that the tax
    /// fields match their amounts.
    /// </summary>
    public class DTOSaleSummary
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleSummary class.
        /// </summary>
        public DTOSaleSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleSummary class.
        /// </summary>
        public DTOSaleSummary(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), string caption = default(string), int? recordTypeEnum = default(int?), string recordType = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? modifiedDate = default(System.DateTime?), System.Guid? createdById = default(System.Guid?), DTOContactResult createdBy = default(DTOContactResult), System.Guid? modifiedById = default(System.Guid?), DTOContactResult modifiedBy = default(DTOContactResult), double? salePaymentsTotalAmount = default(double?), double? summarySaleAmount = default(double?), double? summarySaleTaxAmount = default(double?), double? summaryPurchaseAmount = default(double?), double? summaryPurchaseTaxAmount = default(double?), double? summaryPurchaseFee1Amount = default(double?), double? summaryPurchaseFee1TaxAmount = default(double?), double? summaryProductAmount = default(double?), double? summaryProductTaxAmount = default(double?), double? summaryProductPurchaseAmount = default(double?), double? summaryProductPurchaseTaxAmount = default(double?), double? summaryProductProfitAmount = default(double?), double? summaryPaymentInsuranceAmount = default(double?), double? summaryPaymentInsuranceTaxAmount = default(double?), double? summaryPaymentInsurancePurchaseAmount = default(double?), double? summaryPaymentInsurancePurchaseTaxAmount = default(double?), double? summaryPaymentInsuranceCommissionAmount = default(double?), double? summaryPaymentInsuranceCommissionTaxAmount = default(double?), double? summaryPaymentInsuranceProfitAmount = default(double?), double? summaryEquityInsuranceAmount = default(double?), double? summaryEquityInsuranceTaxAmount = default(double?), double? summaryEquityInsurancePurchaseAmount = default(double?), double? summaryEquityInsurancePurchaseTaxAmount = default(double?), double? summaryEquityInsuranceCommissionAmount = default(double?), double? summaryEquityInsuranceCommissionTaxAmount = default(double?), double? summaryEquityInsuranceProfitAmount = default(double?), double? summaryVehicleRegistrationAmount = default(double?), double? summaryVehicleRegistrationTaxAmount = default(double?), double? summaryVehicleRegistrationPurchaseAmount = default(double?), double? summaryVehicleRegistrationPurchaseTaxAmount = default(double?), double? summaryVehicleRegistrationProfitAmount = default(double?), double? summaryVehicleInsuranceAmount = default(double?), double? summaryVehicleInsuranceTaxAmount = default(double?), double? summaryVehicleInsurancePurchaseAmount = default(double?), double? summaryVehicleInsurancePurchaseTaxAmount = default(double?), double? summaryVehicleInsuranceProfitAmount = default(double?), double? summaryBreakdownInsuranceAmount = default(double?), double? summaryBreakdownInsuranceTaxAmount = default(double?), double? summaryBreakdownInsurancePurchaseAmount = default(double?), double? summaryBreakdownInsurancePurchaseTaxAmount = default(double?), double? summaryBreakdownInsuranceProfitAmount = default(double?), double? summaryVehicleServicePlanAmount = default(double?), double? summaryVehicleServicePlanTaxAmount = default(double?), double? summaryVehicleServicePlanPurchaseAmount = default(double?), double? summaryVehicleServicePlanPurchaseTaxAmount = default(double?), double? summaryVehicleServicePlanProfitAmount = default(double?), double? summaryPaymentDODAmount = default(double?), double? summaryPaymentDODTaxAmount = default(double?), double? summaryPaymentDOSAmount = default(double?), double? summaryPaymentDOSTaxAmount = default(double?), double? summaryPaymentOtherAmount = default(double?), double? summaryPaymentOtherTaxAmount = default(double?), double? summaryFinanceAmount = default(double?), double? summarySaleVehiclesSoldAmount = default(double?), double? summarySaleSubTotalAmount = default(double?), double? summarySaleNetTradeInsAmount = default(double?), double? summaryBalanceNetPrice = default(double?), double? summaryBalanceCashInstallments = default(double?), double? summaryBalanceUnallocated = default(double?), double? summaryFinanceOutstandingAmount = default(double?), double? summaryFinanceTotal = default(double?), double? summaryFinanceInterest = default(double?), double? summaryAdminFeeAmount = default(double?), double? summaryFinanceCost = default(double?), double? summaryRepaymentWeek = default(double?), double? summaryRepaymentWeek48 = default(double?), double? summaryRepaymentFortnight = default(double?), double? summaryRepaymentMonth = default(double?), double? summaryProfitCostEstAmount = default(double?), double? summaryProfitCostEstTaxAmount = default(double?), double? summaryProfitCostSecRegAmount = default(double?), double? summaryProfitCostSecRegTaxAmount = default(double?), double? summaryProfitAdminAmount = default(double?), double? summaryProfitAdminTaxAmount = default(double?), double? summaryProfitFinTermAmount = default(double?), double? summaryProfitFinTermTaxAmount = default(double?), DTOSaleDorsaFenSummary dorsaFenSummary = default(DTOSaleDorsaFenSummary), DTOSaleFinanceSummary financeSummary = default(DTOSaleFinanceSummary))
        {
            // Each parameter defaults to null, and each is copied straight into the property of
            // the same name, in declaration order. A call that names only some arguments leaves
            // the rest null. For example, new DTOSaleSummary(saleNo: 42, caption: "A") gives
            // SaleNo 42 and Caption "A", and every other property stays null, the same as with the
            // parameterless constructor.
            SaleId = saleId;
            SaleNo = saleNo;
            Caption = caption;
            RecordTypeEnum = recordTypeEnum;
            RecordType = recordType;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            // The id and the matching contact object are set independently. Passing createdById
            // without createdBy, or two that disagree, is accepted as is, because nothing here
            // links or checks them. The same holds for modifiedById and modifiedBy below.
            CreatedById = createdById;
            CreatedBy = createdBy;
            ModifiedById = modifiedById;
            ModifiedBy = modifiedBy;
            // From here on the monetary values are assigned without any arithmetic. A null
            // argument stays null, and negative or very large doubles are stored unchanged,
            // because no range check is applied.
            SalePaymentsTotalAmount = salePaymentsTotalAmount;
            SummarySaleAmount = summarySaleAmount;
            SummarySaleTaxAmount = summarySaleTaxAmount;
            SummaryPurchaseAmount = summaryPurchaseAmount;
            SummaryPurchaseTaxAmount = summaryPurchaseTaxAmount;
            SummaryPurchaseFee1Amount = summaryPurchaseFee1Amount;
            SummaryPurchaseFee1TaxAmount = summaryPurchaseFee1TaxAmount;
            SummaryProductAmount = summaryProductAmount;
            SummaryProductTaxAmount = summaryProductTaxAmount;
            SummaryProductPurchaseAmount = summaryProductPurchaseAmount;
            SummaryProductPurchaseTaxAmount = summaryProductPurchaseTaxAmount;
            SummaryProductProfitAmount = summaryProductProfitAmount;
            SummaryPaymentInsuranceAmount = summaryPaymentInsuranceAmount;
            SummaryPaymentInsuranceTaxAmount = summaryPaymentInsuranceTaxAmount;
            SummaryPaymentInsurancePurchaseAmount = summaryPaymentInsurancePurchaseAmount;
            SummaryPaymentInsurancePurchaseTaxAmount = summaryPaymentInsurancePurchaseTaxAmount;
            SummaryPaymentInsuranceCommissionAmount = summaryPaymentInsuranceCommissionAmount;
            SummaryPaymentInsuranceCommissionTaxAmount = summaryPaymentInsuranceCommissionTaxAmount;
            SummaryPaymentInsuranceProfitAmount = summaryPaymentInsuranceProfitAmount;
            SummaryEquityInsuranceAmount = summaryEquityInsuranceAmount;
            SummaryEquityInsuranceTaxAmount = summaryEquityInsuranceTaxAmount;
            SummaryEquityInsurancePurchaseAmount = summaryEquityInsurancePurchaseAmount;
            SummaryEquityInsurancePurchaseTaxAmount = summaryEquityInsurancePurchaseTaxAmount;
            SummaryEquityInsuranceCommissionAmount = summaryEquityInsuranceCommissionAmount;
            SummaryEquityInsuranceCommissionTaxAmount = summaryEquityInsuranceCommissionTaxAmount;
            SummaryEquityInsuranceProfitAmount = summaryEquityInsuranceProfitAmount;
            SummaryVehicleRegistrationAmount = summaryVehicleRegistrationAmount;
            SummaryVehicleRegistrationTaxAmount = summaryVehicleRegistrationTaxAmount;
            SummaryVehicleRegistrationPurchaseAmount = summaryVehicleRegistrationPurchaseAmount;
            SummaryVehicleRegistrationPurchaseTaxAmount = summaryVehicleRegistrationPurchaseTaxAmount;
            SummaryVehicleRegistrationProfitAmount = summaryVehicleRegistrationProfitAmount;
            SummaryVehicleInsuranceAmount = summaryVehicleInsuranceAmount;
            SummaryVehicleInsuranceTaxAmount = summaryVehicleInsuranceTaxAmount;
            SummaryVehicleInsurancePurchaseAmount = summaryVehicleInsurancePurchaseAmount;
            SummaryVehicleInsurancePurchaseTaxAmount = summaryVehicleInsurancePurchaseTaxAmount;
            SummaryVehicleInsuranceProfitAmount = summaryVehicleInsuranceProfitAmount;
            SummaryBreakdownInsuranceAmount = summaryBreakdownInsuranceAmount;
            SummaryBreakdownInsuranceTaxAmount = summaryBreakdownInsuranceTaxAmount;
            SummaryBreakdownInsurancePurchaseAmount = summaryBreakdownInsurancePurchaseAmount;
            SummaryBreakdownInsurancePurchaseTaxAmount = summaryBreakdownInsurancePurchaseTaxAmount;
            SummaryBreakdownInsuranceProfitAmount = summaryBreakdownInsuranceProfitAmount;
            SummaryVehicleServicePlanAmount = summaryVehicleServicePlanAmount;
            SummaryVehicleServicePlanTaxAmount = summaryVehicleServicePlanTaxAmount;
            SummaryVehicleServicePlanPurchaseAmount = summaryVehicleServicePlanPurchaseAmount;
            SummaryVehicleServicePlanPurchaseTaxAmount = summaryVehicleServicePlanPurchaseTaxAmount;
            SummaryVehicleServicePlanProfitAmount = summaryVehicleServicePlanProfitAmount;
            SummaryPaymentDODAmount = summaryPaymentDODAmount;
            SummaryPaymentDODTaxAmount = summaryPaymentDODTaxAmount;
            SummaryPaymentDOSAmount = summaryPaymentDOSAmount;
            SummaryPaymentDOSTaxAmount = summaryPaymentDOSTaxAmount;
            SummaryPaymentOtherAmount = summaryPaymentOtherAmount;
            SummaryPaymentOtherTaxAmount = summaryPaymentOtherTaxAmount;
            SummaryFinanceAmount = summaryFinanceAmount;
            SummarySaleVehiclesSoldAmount = summarySaleVehiclesSoldAmount;
            SummarySaleSubTotalAmount = summarySaleSubTotalAmount;
            SummarySaleNetTradeInsAmount = summarySaleNetTradeInsAmount;
            SummaryBalanceNetPrice = summaryBalanceNetPrice;
            SummaryBalanceCashInstallments = summaryBalanceCashInstallments;
            SummaryBalanceUnallocated = summaryBalanceUnallocated;
            SummaryFinanceOutstandingAmount = summaryFinanceOutstandingAmount;
            SummaryFinanceTotal = summaryFinanceTotal;
            SummaryFinanceInterest = summaryFinanceInterest;
            SummaryAdminFeeAmount = summaryAdminFeeAmount;
            SummaryFinanceCost = summaryFinanceCost;
            SummaryRepaymentWeek = summaryRepaymentWeek;
            SummaryRepaymentWeek48 = summaryRepaymentWeek48;
            SummaryRepaymentFortnight = summaryRepaymentFortnight;
            SummaryRepaymentMonth = summaryRepaymentMonth;
            SummaryProfitCostEstAmount = summaryProfitCostEstAmount;
            SummaryProfitCostEstTaxAmount = summaryProfitCostEstTaxAmount;
            SummaryProfitCostSecRegAmount = summaryProfitCostSecRegAmount;
            SummaryProfitCostSecRegTaxAmount = summaryProfitCostSecRegTaxAmount;
            SummaryProfitAdminAmount = summaryProfitAdminAmount;
            SummaryProfitAdminTaxAmount = summaryProfitAdminTaxAmount;
            SummaryProfitFinTermAmount = summaryProfitFinTermAmount;
            SummaryProfitFinTermTaxAmount = summaryProfitFinTermTaxAmount;
            // The two nested summaries are stored as passed. A null argument leaves the nested
            // object null, so code reading DorsaFenSummary or FinanceSummary must check for null
            // before reaching into them.
            DorsaFenSummary = dorsaFenSummary;
            FinanceSummary = financeSummary;
        }

        /// <summary>
        /// Renaming a C# property is harmless for the wire format as long as PropertyName stays the
        /// same. Changing a PropertyName string changes the JSON key, so the other side would no
        /// longer match it.
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// Nullable, so a JSON null or a missing saleNo reads as null rather than zero. Callers
        /// that need a number must handle the null case themselves.
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// RecordTypeEnum and RecordType are two separate values. Nothing here derives one from the
        /// other, so a maintainer must not assume they agree unless the producer guarantees it.
        /// </summary>
        [JsonProperty(PropertyName = "recordTypeEnum")]
        public int? RecordTypeEnum { get; set; }

        [JsonProperty(PropertyName = "recordType")]
        public string RecordType { get; set; }

        /// <summary>
        /// The date values are nullable DateTime. How JSON date strings are parsed, including their
        /// kind and time zone, is decided by the Newtonsoft serializer settings in use, not by this
        /// class.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "createdById")]
        public System.Guid? CreatedById { get; set; }

        /// <summary>
        /// A nested contact object deserialized from the createdBy key. It is independent of
        /// CreatedById above.
        /// </summary>
        [JsonProperty(PropertyName = "createdBy")]
        public DTOContactResult CreatedBy { get; set; }

        [JsonProperty(PropertyName = "modifiedById")]
        public System.Guid? ModifiedById { get; set; }

        [JsonProperty(PropertyName = "modifiedBy")]
        public DTOContactResult ModifiedBy { get; set; }

        /// <summary>
        /// A single payment total that sits apart from the summary-prefixed group that follows.
        /// Like the rest, it is carried as given, not summed here from any list of payments.
        /// </summary>
        [JsonProperty(PropertyName = "salePaymentsTotalAmount")]
        public double? SalePaymentsTotalAmount { get; set; }

        /// <summary>
        /// Sale and purchase values come in amount and tax pairs. Purchase also has a Fee1 pair.
        /// Each value is independent and may be null on its own, so a present amount does not imply
        /// a present tax value.
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleAmount")]
        public double? SummarySaleAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleTaxAmount")]
        public double? SummarySaleTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseAmount")]
        public double? SummaryPurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseTaxAmount")]
        public double? SummaryPurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseFee1Amount")]
        public double? SummaryPurchaseFee1Amount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseFee1TaxAmount")]
        public double? SummaryPurchaseFee1TaxAmount { get; set; }

        /// <summary>
        /// Product uses a five-value pattern: amount, tax, purchase amount, purchase tax and
        /// profit. The same five-value shape repeats for VehicleRegistration, VehicleInsurance,
        /// BreakdownInsurance and VehicleServicePlan. Code that walks these groups can rely on that
        /// naming shape, but any relation between profit and the other four is set by the producer.
        /// </summary>
        [JsonProperty(PropertyName = "summaryProductAmount")]
        public double? SummaryProductAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProductTaxAmount")]
        public double? SummaryProductTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProductPurchaseAmount")]
        public double? SummaryProductPurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProductPurchaseTaxAmount")]
        public double? SummaryProductPurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProductProfitAmount")]
        public double? SummaryProductProfitAmount { get; set; }

        /// <summary>
        /// PaymentInsurance follows the five-value pattern and adds a commission amount and a
        /// commission tax pair, giving seven values in all. EquityInsurance below has the same
        /// seven-value shape.
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentInsuranceAmount")]
        public double? SummaryPaymentInsuranceAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsuranceTaxAmount")]
        public double? SummaryPaymentInsuranceTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsurancePurchaseAmount")]
        public double? SummaryPaymentInsurancePurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsurancePurchaseTaxAmount")]
        public double? SummaryPaymentInsurancePurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsuranceCommissionAmount")]
        public double? SummaryPaymentInsuranceCommissionAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsuranceCommissionTaxAmount")]
        public double? SummaryPaymentInsuranceCommissionTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentInsuranceProfitAmount")]
        public double? SummaryPaymentInsuranceProfitAmount { get; set; }

        /// <summary>
        /// EquityInsurance has the same seven keys as PaymentInsurance, so keeping both blocks
        /// aligned matters if fields are added to one of them.
        /// </summary>
        [JsonProperty(PropertyName = "summaryEquityInsuranceAmount")]
        public double? SummaryEquityInsuranceAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsuranceTaxAmount")]
        public double? SummaryEquityInsuranceTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsurancePurchaseAmount")]
        public double? SummaryEquityInsurancePurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsurancePurchaseTaxAmount")]
        public double? SummaryEquityInsurancePurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsuranceCommissionAmount")]
        public double? SummaryEquityInsuranceCommissionAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsuranceCommissionTaxAmount")]
        public double? SummaryEquityInsuranceCommissionTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryEquityInsuranceProfitAmount")]
        public double? SummaryEquityInsuranceProfitAmount { get; set; }

        /// <summary>
        /// VehicleRegistration returns to the five-value shape, with no commission pair.
        /// </summary>
        [JsonProperty(PropertyName = "summaryVehicleRegistrationAmount")]
        public double? SummaryVehicleRegistrationAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleRegistrationTaxAmount")]
        public double? SummaryVehicleRegistrationTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleRegistrationPurchaseAmount")]
        public double? SummaryVehicleRegistrationPurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleRegistrationPurchaseTaxAmount")]
        public double? SummaryVehicleRegistrationPurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleRegistrationProfitAmount")]
        public double? SummaryVehicleRegistrationProfitAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleInsuranceAmount")]
        public double? SummaryVehicleInsuranceAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleInsuranceTaxAmount")]
        public double? SummaryVehicleInsuranceTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleInsurancePurchaseAmount")]
        public double? SummaryVehicleInsurancePurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleInsurancePurchaseTaxAmount")]
        public double? SummaryVehicleInsurancePurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleInsuranceProfitAmount")]
        public double? SummaryVehicleInsuranceProfitAmount { get; set; }

        [JsonProperty(PropertyName = "summaryBreakdownInsuranceAmount")]
        public double? SummaryBreakdownInsuranceAmount { get; set; }

        [JsonProperty(PropertyName = "summaryBreakdownInsuranceTaxAmount")]
        public double? SummaryBreakdownInsuranceTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryBreakdownInsurancePurchaseAmount")]
        public double? SummaryBreakdownInsurancePurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryBreakdownInsurancePurchaseTaxAmount")]
        public double? SummaryBreakdownInsurancePurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryBreakdownInsuranceProfitAmount")]
        public double? SummaryBreakdownInsuranceProfitAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleServicePlanAmount")]
        public double? SummaryVehicleServicePlanAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleServicePlanTaxAmount")]
        public double? SummaryVehicleServicePlanTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleServicePlanPurchaseAmount")]
        public double? SummaryVehicleServicePlanPurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleServicePlanPurchaseTaxAmount")]
        public double? SummaryVehicleServicePlanPurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryVehicleServicePlanProfitAmount")]
        public double? SummaryVehicleServicePlanProfitAmount { get; set; }

        /// <summary>
        /// DOD, DOS and Other payments each carry only an amount and a tax value, with no purchase
        /// or profit counterparts.
        /// </summary>
        [JsonProperty(PropertyName = "summaryPaymentDODAmount")]
        public double? SummaryPaymentDODAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentDODTaxAmount")]
        public double? SummaryPaymentDODTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentDOSAmount")]
        public double? SummaryPaymentDOSAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentDOSTaxAmount")]
        public double? SummaryPaymentDOSTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentOtherAmount")]
        public double? SummaryPaymentOtherAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPaymentOtherTaxAmount")]
        public double? SummaryPaymentOtherTaxAmount { get; set; }

        /// <summary>
        /// A single finance amount without a tax pair. Its relation to the fuller finance values
        /// further down and in FinanceSummary is not set here.
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceAmount")]
        public double? SummaryFinanceAmount { get; set; }

        /// <summary>
        /// The vehicles sold, subtotal and net trade-ins totals are separate carried values. The
        /// subtotal is not computed from the other two in this class.
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleVehiclesSoldAmount")]
        public double? SummarySaleVehiclesSoldAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleSubTotalAmount")]
        public double? SummarySaleSubTotalAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleNetTradeInsAmount")]
        public double? SummarySaleNetTradeInsAmount { get; set; }

        /// <summary>
        /// The three balance values stand alone. Any rule that, for example, the unallocated
        /// balance is the net price less the instalments would have to hold in the producer,
        /// because this class does not enforce it.
        /// </summary>
        [JsonProperty(PropertyName = "summaryBalanceNetPrice")]
        public double? SummaryBalanceNetPrice { get; set; }

        [JsonProperty(PropertyName = "summaryBalanceCashInstallments")]
        public double? SummaryBalanceCashInstallments { get; set; }

        [JsonProperty(PropertyName = "summaryBalanceUnallocated")]
        public double? SummaryBalanceUnallocated { get; set; }

        /// <summary>
        /// The finance outstanding, total, interest, admin fee and cost values are carried side by
        /// side with no arithmetic tying them together here.
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceOutstandingAmount")]
        public double? SummaryFinanceOutstandingAmount { get; set; }

        [JsonProperty(PropertyName = "summaryFinanceTotal")]
        public double? SummaryFinanceTotal { get; set; }

        [JsonProperty(PropertyName = "summaryFinanceInterest")]
        public double? SummaryFinanceInterest { get; set; }

        [JsonProperty(PropertyName = "summaryAdminFeeAmount")]
        public double? SummaryAdminFeeAmount { get; set; }

        [JsonProperty(PropertyName = "summaryFinanceCost")]
        public double? SummaryFinanceCost { get; set; }

        /// <summary>
        /// There are four repayment values: Week, Week48, Fortnight and Month. Each is stored
        /// independently, so none is derived from another, and any of them may be null while the
        /// rest are set.
        /// </summary>
        [JsonProperty(PropertyName = "summaryRepaymentWeek")]
        public double? SummaryRepaymentWeek { get; set; }

        [JsonProperty(PropertyName = "summaryRepaymentWeek48")]
        public double? SummaryRepaymentWeek48 { get; set; }

        [JsonProperty(PropertyName = "summaryRepaymentFortnight")]
        public double? SummaryRepaymentFortnight { get; set; }

        [JsonProperty(PropertyName = "summaryRepaymentMonth")]
        public double? SummaryRepaymentMonth { get; set; }

        /// <summary>
        /// The Profit values return to amount and tax pairs: CostEst, CostSecReg, Admin and
        /// FinTerm. As with the other pairs, the tax value can be present without its amount, or
        /// the reverse.
        /// </summary>
        [JsonProperty(PropertyName = "summaryProfitCostEstAmount")]
        public double? SummaryProfitCostEstAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitCostEstTaxAmount")]
        public double? SummaryProfitCostEstTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitCostSecRegAmount")]
        public double? SummaryProfitCostSecRegAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitCostSecRegTaxAmount")]
        public double? SummaryProfitCostSecRegTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitAdminAmount")]
        public double? SummaryProfitAdminAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitAdminTaxAmount")]
        public double? SummaryProfitAdminTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitFinTermAmount")]
        public double? SummaryProfitFinTermAmount { get; set; }

        [JsonProperty(PropertyName = "summaryProfitFinTermTaxAmount")]
        public double? SummaryProfitFinTermTaxAmount { get; set; }

        /// <summary>
        /// A nested object read from the dorsaFenSummary key. It stays null when the key is missing
        /// or null in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "dorsaFenSummary")]
        public DTOSaleDorsaFenSummary DorsaFenSummary { get; set; }

        /// <summary>
        /// A nested finance object read from the financeSummary key. It sits alongside the flat
        /// finance values above rather than replacing them, so the two may be filled independently
        /// by the producer.
        /// </summary>
        [JsonProperty(PropertyName = "financeSummary")]
        public DTOSaleFinanceSummary FinanceSummary { get; set; }

    }
}
