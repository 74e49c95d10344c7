/*
 * Holds one finance-application record as a plain data object that Json.NET turns to and from
 * JSON, with no behaviour of its own beyond storing values. Each public property carries a
 * JsonProperty attribute that fixes its camelCase wire name, so the C# names and the JSON keys are
 * tied only through those attributes. Every value type is nullable, so a key missing from incoming
 * JSON leaves its property null rather than zero or false. The parameterless constructor serves
 * deserialization and object initializers. The long constructor copies its optional arguments
 * straight into the matching properties without checking or deriving anything.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;
    using System.Net.Http;

    /// <summary>
    /// Apart from a few input and identity fields, most members form a flat set of precomputed
    /// totals named Summary followed by an area and a measure. The class never computes, validates
    /// or cross-checks any of them, so whatever a sender puts in one total is kept even if it
    /// disagrees with the others. Any rule linking, say, an amount to its tax amount must live in
    /// the code that fills or reads this object. Adding a field means adding a parameter, an
    /// assignment and an attributed property, or that field silently stays null from the long
    /// constructor.
    /// </summary>
    public class DTOOpportunityActivityFinanceApplication
    {
        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityFinanceApplication class.
        /// </summary>
        public DTOOpportunityActivityFinanceApplication()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// DTOOpportunityActivityFinanceApplication class.
        /// </summary>
        public DTOOpportunityActivityFinanceApplication(string financeApplicationURL = null, bool? submitToDorsaFen = default(bool?), bool? dealerLed = default(bool?), bool? dorsaFenActive = default(bool?), DateTime? startDate = default(DateTime?), double? paymentDepositOnSigningAmount = default(double?), double? paymentDueOnDeliveryAmount = default(double?), double? tradeInValue = default(double?), double? tradeInEncumbranceValue = default(double?), double? vehicleSalePrice = default(double?), double? amountToFinance = default(double?), DTOSaleFinance saleFinance = default(DTOSaleFinance), string caption = default(string), System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), int? recordTypeEnum = default(int?), string recordType = default(string), double? salePaymentsTotalAmount = default(double?), double? summarySaleAmount = default(double?), double? summarySaleTaxAmount = default(double?), double? summarySaleWritebackAmount = default(double?), double? summarySaleWritebackTaxAmount = default(double?), double? summaryPurchaseAmount = default(double?), double? summaryPurchaseTaxAmount = default(double?), double? summaryPurchaseWritebackAmount = default(double?), double? summaryPurchaseWritebackTaxAmount = default(double?), double? summaryPurchaseFee1Amount = default(double?), double? summaryPurchaseFee1TaxAmount = default(double?), double? summaryWritebackBalanceAmount = default(double?), double? summaryProductAmount = default(double?), double? summaryProductTaxAmount = default(double?), double? summaryProductPurchaseAmount = default(double?), double? summaryProductPurchaseTaxAmount = default(double?), double? summaryProductProfitAmount = default(double?), double? summaryPaymentInsuranceAmount = default(double?), double? summaryPaymentInsuranceTaxAmount = default(double?), double? summaryPaymentInsurancePurchaseAmount = default(double?), double? summaryPaymentInsurancePurchaseTaxAmount = default(double?), double? summaryPaymentInsuranceCommissionAmount = default(double?), double? summaryPaymentInsuranceCommissionTaxAmount = default(double?), double? summaryPaymentInsuranceProfitAmount = default(double?), double? summaryEquityInsuranceAmount = default(double?), double? summaryEquityInsuranceTaxAmount = default(double?), double? summaryEquityInsurancePurchaseAmount = default(double?), double? summaryEquityInsurancePurchaseTaxAmount = default(double?), double? summaryEquityInsuranceCommissionAmount = default(double?), double? summaryEquityInsuranceCommissionTaxAmount = default(double?), double? summaryEquityInsuranceProfitAmount = default(double?), double? summaryVehicleRegistrationAmount = default(double?), double? summaryVehicleRegistrationTaxAmount = default(double?), double? summaryVehicleRegistrationPurchaseAmount = default(double?), double? summaryVehicleRegistrationPurchaseTaxAmount = default(double?), double? summaryVehicleRegistrationProfitAmount = default(double?), double? summaryVehicleInsuranceAmount = default(double?), double? summaryVehicleInsuranceTaxAmount = default(double?), double? summaryVehicleInsurancePurchaseAmount = default(double?), double? summaryVehicleInsurancePurchaseTaxAmount = default(double?), double? summaryVehicleInsuranceProfitAmount = default(double?), double? summaryBreakdownInsuranceAmount = default(double?), double? summaryBreakdownInsuranceTaxAmount = default(double?), double? summaryBreakdownInsurancePurchaseAmount = default(double?), double? summaryBreakdownInsurancePurchaseTaxAmount = default(double?), double? summaryBreakdownInsuranceProfitAmount = default(double?), double? summaryVehicleServicePlanAmount = default(double?), double? summaryVehicleServicePlanTaxAmount = default(double?), double? summaryVehicleServicePlanPurchaseAmount = default(double?), double? summaryVehicleServicePlanPurchaseTaxAmount = default(double?), double? summaryVehicleServicePlanProfitAmount = default(double?), double? summaryPaymentDODAmount = default(double?), double? summaryPaymentDODTaxAmount = default(double?), double? summaryPaymentDOSAmount = default(double?), double? summaryPaymentDOSTaxAmount = default(double?), double? summaryPaymentOtherAmount = default(double?), double? summaryPaymentOtherTaxAmount = default(double?), double? summaryFinanceAmount = default(double?), double? summarySaleVehiclesSoldAmount = default(double?), double? summarySaleSubTotalAmount = default(double?), double? summarySaleNetTradeInsAmount = default(double?), double? summaryBalanceNetPrice = default(double?), double? summaryBalanceCashInstallments = default(double?), double? summaryBalanceUnallocated = default(double?), double? summaryFinanceOutstandingAmount = default(double?), double? summaryFinanceTotal = default(double?), double? summaryFinanceInterest = default(double?), double? summaryAdminFeeAmount = default(double?), double? summaryFinanceCost = default(double?), double? summaryRepaymentWeek = default(double?), double? summaryRepaymentWeek48 = default(double?), double? summaryRepaymentFortnight = default(double?), double? summaryRepaymentMonth = default(double?), double? summaryProfitCostEstAmount = default(double?), double? summaryProfitCostEstTaxAmount = default(double?), double? summaryProfitCostSecRegAmount = default(double?), double? summaryProfitCostSecRegTaxAmount = default(double?), double? summaryProfitAdminAmount = default(double?), double? summaryProfitAdminTaxAmount = default(double?), double? summaryProfitFinTermAmount = default(double?), double? summaryProfitFinTermTaxAmount = default(double?), System.Guid? id = default(System.Guid?))
        {
            // Each assignment moves one argument into the property of the same name, with no null
            // checks and no defaults beyond the parameter defaults. A call such as new
            // DTOOpportunityActivityFinanceApplication(saleNo: 42, amountToFinance: 15000.0) sets
            // SaleNo to 42 and AmountToFinance to 15000.0, while every other property stays null.
            // The properties are auto-properties, so the order of these lines has no effect on the
            // result.
            FinanceApplicationURL = financeApplicationURL;
            // The three flags are bool?, so each can be true, false or null. A null here means the
            // value was never supplied, which callers must not treat as false unless they choose
            // to.
            SubmitToDorsaFen = submitToDorsaFen;
            DealerLed = dealerLed;
            DorsaFenActive = dorsaFenActive;
            // StartDate is stored as received, so any time-zone kind on the DateTime carries
            // through unchanged to the property and back out when serialized.
            StartDate = startDate;
            PaymentDepositOnSigningAmount = paymentDepositOnSigningAmount;
            PaymentDueOnDeliveryAmount = paymentDueOnDeliveryAmount;
            TradeInValue = tradeInValue;
            TradeInEncumbranceValue = tradeInEncumbranceValue;
            VehicleSalePrice = vehicleSalePrice;
            // AmountToFinance is taken as given and is not derived here from VehicleSalePrice,
            // TradeInValue or the deposit amounts, even though those fields sit alongside it.
            AmountToFinance = amountToFinance;
            // Only the reference to the nested DTOSaleFinance is stored. A null argument leaves
            // SaleFinance null, so readers must check it before reaching into its members.
            SaleFinance = saleFinance;
            Caption = caption;
            // SaleId and SaleNo are separate inputs with no link enforced here; either can be null
            // while the other is set, and a mismatched pair is kept as given.
            SaleId = saleId;
            SaleNo = saleNo;
            // RecordTypeEnum and RecordType are stored independently. Nothing in this class keeps
            // the number and the text in agreement, so code that sets one should set the other.
            RecordTypeEnum = recordTypeEnum;
            RecordType = recordType;
            SalePaymentsTotalAmount = salePaymentsTotalAmount;
            // From here on, the Summary arguments are copied one by one in the same order as the
            // parameter list. They are totals calculated elsewhere, and this constructor does not
            // add, net or round any of them.
            SummarySaleAmount = summarySaleAmount;
            SummarySaleTaxAmount = summarySaleTaxAmount;
            SummarySaleWritebackAmount = summarySaleWritebackAmount;
            SummarySaleWritebackTaxAmount = summarySaleWritebackTaxAmount;
            SummaryPurchaseAmount = summaryPurchaseAmount;
            SummaryPurchaseTaxAmount = summaryPurchaseTaxAmount;
            SummaryPurchaseWritebackAmount = summaryPurchaseWritebackAmount;
            SummaryPurchaseWritebackTaxAmount = summaryPurchaseWritebackTaxAmount;
            SummaryPurchaseFee1Amount = summaryPurchaseFee1Amount;
            SummaryPurchaseFee1TaxAmount = summaryPurchaseFee1TaxAmount;
            SummaryWritebackBalanceAmount = summaryWritebackBalanceAmount;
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
            // The DOD, DOS and Other payment totals each come with a matching tax amount, assigned
            // in pairs like the other groups.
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
            // The four repayment figures are independent inputs. None is computed from another or
            // from SummaryFinanceTotal, so a caller that changes one must supply the others
            // consistently itself.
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
            // Id is assigned last and is separate from SaleId, so a record can carry its own
            // identifier and the sale's identifier at the same time.
            Id = id;
        }

        /// <summary>
        /// The PropertyName string is the JSON key Json.NET reads and writes for this property.
        /// Renaming the C# property leaves the wire format unchanged, but editing this string
        /// changes the contract, and existing payloads with the old key would then leave the
        /// property null. On reading, Json.NET tries an exact key match first and falls back to a
        /// case-insensitive one. With default serializer settings a null value is still written
        /// out, as "financeApplicationURL": null.
        /// </summary>
        [JsonProperty(PropertyName = "financeApplicationURL")]
        public string FinanceApplicationURL { get; set; }

        /// <summary>
        /// A JSON true or false fills this flag, while an absent key or an explicit null leaves it
        /// null, giving three distinct states for readers to handle.
        /// </summary>
        [JsonProperty(PropertyName = "submitToDorsaFen")]
        public bool? SubmitToDorsaFen { get; set; }

        [JsonProperty(PropertyName = "dealerLed")]
        public bool? DealerLed { get; set; }

        /// <summary>
        /// Like SubmitToDorsaFen, this flag is nullable and is never set or cleared by any other
        /// property in the class.
        /// </summary>
        [JsonProperty(PropertyName = "dorsaFenActive")]
        public bool? DorsaFenActive { get; set; }

        /// <summary>
        /// Json.NET parses an ISO 8601 string such as "2020-01-31T00:00:00Z" into this DateTime?,
        /// and the serializer's date settings decide the resulting DateTimeKind. An absent key
        /// leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Money amounts in this class are double?, so they are binary floating point. For example
        /// 0.1 + 0.2 gives 0.30000000000000004, so sums built from these fields should be compared
        /// with a tolerance rather than exact equality.
        /// </summary>
        [JsonProperty(PropertyName = "paymentDepositOnSigningAmount")]
        public double? PaymentDepositOnSigningAmount { get; set; }

        [JsonProperty(PropertyName = "paymentDueOnDeliveryAmount")]
        public double? PaymentDueOnDeliveryAmount { get; set; }

        /// <summary>
        /// TradeInValue and TradeInEncumbranceValue are kept side by side as separate amounts. Any
        /// net trade-in figure is carried separately in SummarySaleNetTradeInsAmount, not computed
        /// from these two.
        /// </summary>
        [JsonProperty(PropertyName = "tradeInValue")]
        public double? TradeInValue { get; set; }

        [JsonProperty(PropertyName = "tradeInEncumbranceValue")]
        public double? TradeInEncumbranceValue { get; set; }

        [JsonProperty(PropertyName = "vehicleSalePrice")]
        public double? VehicleSalePrice { get; set; }

        /// <summary>
        /// When this object comes from JSON, AmountToFinance holds exactly what the sender wrote,
        /// with no recalculation on arrival.
        /// </summary>
        [JsonProperty(PropertyName = "amountToFinance")]
        public double? AmountToFinance { get; set; }

        /// <summary>
        /// The nested object is deserialized by Json.NET using DTOSaleFinance's own attributes. A
        /// JSON null or a missing key leaves this reference null.
        /// </summary>
        [JsonProperty(PropertyName = "saleFinance")]
        public DTOSaleFinance SaleFinance { get; set; }

        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Json.NET reads a GUID string into this Guid?. A string that is not a valid GUID makes
        /// deserialization of the whole object fail rather than leaving this one property null.
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// SaleNo is an int?, so a JSON number with a fractional part or one beyond the Int32 range
        /// cannot be read into it without an error.
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// This integer is carried as a plain number with no enum type attached, so any int value
        /// is accepted and kept.
        /// </summary>
        [JsonProperty(PropertyName = "recordTypeEnum")]
        public int? RecordTypeEnum { get; set; }

        [JsonProperty(PropertyName = "recordType")]
        public string RecordType { get; set; }

        /// <summary>
        /// SalePaymentsTotalAmount is a stored total. It is not recomputed from the individual
        /// payment amounts below and may disagree with them.
        /// </summary>
        [JsonProperty(PropertyName = "salePaymentsTotalAmount")]
        public double? SalePaymentsTotalAmount { get; set; }

        /// <summary>
        /// The Summary properties follow a naming pattern of area plus measure: Amount, TaxAmount,
        /// PurchaseAmount, PurchaseTaxAmount and ProfitAmount. The class does not compute a profit
        /// as amount minus purchase, so each value is exactly what was set or received.
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleAmount")]
        public double? SummarySaleAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleTaxAmount")]
        public double? SummarySaleTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleWritebackAmount")]
        public double? SummarySaleWritebackAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleWritebackTaxAmount")]
        public double? SummarySaleWritebackTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseAmount")]
        public double? SummaryPurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseTaxAmount")]
        public double? SummaryPurchaseTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseWritebackAmount")]
        public double? SummaryPurchaseWritebackAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseWritebackTaxAmount")]
        public double? SummaryPurchaseWritebackTaxAmount { get; set; }

        /// <summary>
        /// The Fee1 pair and SummaryWritebackBalanceAmount are serialized under the names shown
        /// and, like every total here, have no logic tying them to the purchase amounts above.
        /// </summary>
        [JsonProperty(PropertyName = "summaryPurchaseFee1Amount")]
        public double? SummaryPurchaseFee1Amount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseFee1TaxAmount")]
        public double? SummaryPurchaseFee1TaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryWritebackBalanceAmount")]
        public double? SummaryWritebackBalanceAmount { get; set; }

        /// <summary>
        /// The product group has five measures, Amount, TaxAmount, PurchaseAmount,
        /// PurchaseTaxAmount and ProfitAmount, matching the vehicle registration, vehicle
        /// insurance, breakdown insurance and service plan groups further down.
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
        /// The payment insurance group has seven measures, adding CommissionAmount and
        /// CommissionTaxAmount to the usual five. Only this group and the equity insurance group
        /// carry commission fields.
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
        /// Equity insurance mirrors the payment insurance group field for field, including the two
        /// commission measures, so changes to one group's shape usually need the same change in the
        /// other.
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
        /// Vehicle registration has the five-measure shape with no commission fields, like the
        /// vehicle insurance, breakdown insurance and service plan groups that follow.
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
        /// These six properties hold the DOD, DOS and Other payment totals, each paired with a tax
        /// amount. They are independent of the PaymentDepositOnSigningAmount and
        /// PaymentDueOnDeliveryAmount inputs near the top.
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
        /// SummaryFinanceAmount is kept apart from AmountToFinance. Nothing here makes them equal,
        /// so code that reads one should not assume it matches the other.
        /// </summary>
        [JsonProperty(PropertyName = "summaryFinanceAmount")]
        public double? SummaryFinanceAmount { get; set; }

        /// <summary>
        /// The sale subtotal, net trade-ins and vehicles-sold totals are each stored as separate
        /// figures, with no arithmetic between them in this class.
        /// </summary>
        [JsonProperty(PropertyName = "summarySaleVehiclesSoldAmount")]
        public double? SummarySaleVehiclesSoldAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleSubTotalAmount")]
        public double? SummarySaleSubTotalAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleNetTradeInsAmount")]
        public double? SummarySaleNetTradeInsAmount { get; set; }

        /// <summary>
        /// The three balance figures are carried independently. None is derived from the other two
        /// or from any payment total.
        /// </summary>
        [JsonProperty(PropertyName = "summaryBalanceNetPrice")]
        public double? SummaryBalanceNetPrice { get; set; }

        [JsonProperty(PropertyName = "summaryBalanceCashInstallments")]
        public double? SummaryBalanceCashInstallments { get; set; }

        [JsonProperty(PropertyName = "summaryBalanceUnallocated")]
        public double? SummaryBalanceUnallocated { get; set; }

        /// <summary>
        /// Outstanding amount, total, interest, admin fee and cost are separate finance totals. The
        /// class does not require the total to equal any sum of the others.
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
        /// Four repayment amounts are stored side by side for different periods, each set on its
        /// own and none computed from another.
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
        /// The profit figures come in amount and tax amount pairs, four pairs in all, with no
        /// profit total stored alongside them.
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
        /// Id is written under the key "id" and, like SaleId, must hold a valid GUID string in JSON
        /// or deserialization fails.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }
    }
}
