using Microsoft.Rest;
using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// DTOVehicleExpense
    /// </summary>
    public class DTOVehicleExpense
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleExpense"/>
        /// class.
        /// </summary>
        public DTOVehicleExpense()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleExpense"/>
        /// class.
        /// </summary>
        public DTOVehicleExpense(Guid? vehicleExpId = default(Guid?), Guid?
            vehicleId = default(Guid?), string expenseType = default(string),
            Guid? supplierId = default(Guid?), DateTime? expenseDate =
            default(DateTime?), Guid? partId = default(Guid?), Guid?
            categoryId = default(Guid?), Guid? dealershipId = default(Guid?),
            string sourceType = default(string), Guid? sourceId =
            default(Guid?), Guid? expenseCurrencyId = default(Guid?), string
            expenseTaxStatusEnum = default(string), double? expenseTaxRate =
            default(double?), double? expenseAmount = default(double?), double?
            exchangeRate = default(double?), double? baseAmount =
            default(double?), double? baseTaxAmount = default(double?), bool?
            isEstimate = default(bool?), string saleOrderMode = default(string),
            Guid? saleOrderPartyId = default(Guid?), string
            saleOrderTaxStatusEnum = default(string), double? saleOrderTaxRate =
            default(double?), double? saleOrderAmount = default(double?), double?
            saleOrderTaxAmount = default(double?), string recurPeriod =
            default(string), int? recurPeriodCount = default(int?), Guid?
            recurParentExpId = default(Guid?), string reference =
            default(string), string dealershipCaption = default(string), string
            partCaption = default(string), string supplierCaption =
            default(string), string categoryCaption = default(string), string
            estimateCaption = default(string), string baseCurrencyDisplay =
            default(string), string expenseCurrencyDisplay = default(string),
            string saleOrderCaption = default(string), string recurCaption =
            default(string), bool? isTaxInclusive = default(bool?), double?
            expenseGross = default(double?), double? expenseNet =
            default(double?), double? expensePayments = default(double?), double?
            expenseBalance = default(double?), double? baseGross = default(double?),
            double? baseNet = default(double?), double? basePayments =
            default(double?), double? baseBalance = default(double?), bool?
            duplicateApproved = default(bool?), double? paymentBalance =
            default(double?), string vehicleExpenseClass = default(string),
            string shortCaption = default(string), string description =
            default(string), string expenseDateCaption = default(string),
            string writebackSymbol = default(string))
        {
            // The ids on an expense are Guids. An id that is not sent stays null rather than
            // Guid.Empty.
            VehicleExpId = vehicleExpId;
            VehicleId = vehicleId;
            ExpenseType = expenseType;
            SupplierId = supplierId;
            ExpenseDate = expenseDate;
            PartId = partId;
            CategoryId = categoryId;
            DealershipId = dealershipId;
            SourceType = sourceType;
            SourceId = sourceId;
            ExpenseCurrencyId = expenseCurrencyId;
            // The tax status is carried as a plain string, so no value is checked against a fixed
            // set on this side.
            ExpenseTaxStatusEnum = expenseTaxStatusEnum;
            ExpenseTaxRate = expenseTaxRate;
            // Amounts are doubles, so decimal fractions such as 0.1 are not stored exactly. Round
            // before comparing or summing totals.
            ExpenseAmount = expenseAmount;
            // ExchangeRate, BaseAmount and BaseTaxAmount are stored exactly as sent. Nothing in
            // this class computes one value from the others.
            ExchangeRate = exchangeRate;
            BaseAmount = baseAmount;
            BaseTaxAmount = baseTaxAmount;
            IsEstimate = isEstimate;
            // The sale order fields are independent and nullable. One can be set while the rest
            // stay null.
            SaleOrderMode = saleOrderMode;
            SaleOrderPartyId = saleOrderPartyId;
            SaleOrderTaxStatusEnum = saleOrderTaxStatusEnum;
            SaleOrderTaxRate = saleOrderTaxRate;
            SaleOrderAmount = saleOrderAmount;
            SaleOrderTaxAmount = saleOrderTaxAmount;
            // RecurPeriod is a string and RecurPeriodCount an int. Each can be null without the
            // other.
            RecurPeriod = recurPeriod;
            RecurPeriodCount = recurPeriodCount;
            // RecurParentExpId holds only a Guid that links to another expense, not the expense
            // object itself.
            RecurParentExpId = recurParentExpId;
            Reference = reference;
            DealershipCaption = dealershipCaption;
            PartCaption = partCaption;
            SupplierCaption = supplierCaption;
            CategoryCaption = categoryCaption;
            EstimateCaption = estimateCaption;
            BaseCurrencyDisplay = baseCurrencyDisplay;
            ExpenseCurrencyDisplay = expenseCurrencyDisplay;
            SaleOrderCaption = saleOrderCaption;
            RecurCaption = recurCaption;
            // IsTaxInclusive is nullable, so when it is null the tax flag is simply unknown.
            IsTaxInclusive = isTaxInclusive;
            // The gross, net, payment and balance figures are only stored here. Setting one does
            // not update any other.
            ExpenseGross = expenseGross;
            ExpenseNet = expenseNet;
            ExpensePayments = expensePayments;
            ExpenseBalance = expenseBalance;
            BaseGross = baseGross;
            BaseNet = baseNet;
            BasePayments = basePayments;
            BaseBalance = baseBalance;
            // DuplicateApproved is nullable, and null is a separate case from false.
            DuplicateApproved = duplicateApproved;
            PaymentBalance = paymentBalance;
            VehicleExpenseClass = vehicleExpenseClass;
            ShortCaption = shortCaption;
            Description = description;
            // ExpenseDateCaption has a private setter, so only this constructor or JSON
            // deserialization can set it. Json.NET writes to non-public setters on members marked
            // with JsonProperty.
            ExpenseDateCaption = expenseDateCaption;
            // WritebackSymbol is the last field set, and nothing in this class depends on the
            // order of these assignments.
            WritebackSymbol = writebackSymbol;
        }

        /// <summary>
        /// Gets or sets vehicleExpId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleExpId")]
        public Guid? VehicleExpId { get; set; }

        /// <summary>
        /// Gets or sets vehicleId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or sets expenseType
        /// </summary>
        [JsonProperty(PropertyName = "expenseType")]
        public string ExpenseType { get; set; }

        /// <summary>
        /// Gets or sets supplierId
        /// </summary>
        [JsonProperty(PropertyName = "supplierId")]
        public Guid? SupplierId { get; set; }

        /// <summary>
        /// Gets or sets expenseDate
        /// </summary>
        [JsonProperty(PropertyName = "expenseDate")]
        public DateTime? ExpenseDate { get; set; }

        /// <summary>
        /// Gets or sets partId
        /// </summary>
        [JsonProperty(PropertyName = "partId")]
        public Guid? PartId { get; set; }

        /// <summary>
        /// Gets or sets categoryId
        /// </summary>
        [JsonProperty(PropertyName = "categoryId")]
        public Guid? CategoryId { get; set; }

        /// <summary>
        /// Gets or sets dealershipId
        /// </summary>
        [JsonProperty(PropertyName = "dealershipId")]
        public Guid? DealershipId { get; set; }

        /// <summary>
        /// Gets or sets sourceType
        /// </summary>
        [JsonProperty(PropertyName = "sourceType")]
        public string SourceType { get; set; }

        /// <summary>
        /// Gets or sets sourceId
        /// </summary>
        [JsonProperty(PropertyName = "sourceId")]
        public Guid? SourceId { get; set; }

        /// <summary>
        /// Gets or sets expenseCurrencyId
        /// </summary>
        [JsonProperty(PropertyName = "expenseCurrencyId")]
        public Guid? ExpenseCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets expenseTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "expenseTaxStatusEnum")]
        public string ExpenseTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets expenseTaxRate
        /// </summary>
        [JsonProperty(PropertyName = "expenseTaxRate")]
        public double? ExpenseTaxRate { get; set; }

        /// <summary>
        /// Gets or sets expenseAmount
        /// </summary>
        [JsonProperty(PropertyName = "expenseAmount")]
        public double? ExpenseAmount { get; set; }

        /// <summary>
        /// Gets or sets exchangeRate
        /// </summary>
        [JsonProperty(PropertyName = "exchangeRate")]
        public double? ExchangeRate { get; set; }

        /// <summary>
        /// Gets or sets baseAmount
        /// </summary>
        [JsonProperty(PropertyName = "baseAmount")]
        public double? BaseAmount { get; set; }

        /// <summary>
        /// Gets or sets baseTaxAmount
        /// </summary>
        [JsonProperty(PropertyName = "baseTaxAmount")]
        public double? BaseTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets isEstimate
        /// </summary>
        [JsonProperty(PropertyName = "isEstimate")]
        public bool? IsEstimate { get; set; }

        /// <summary>
        /// Gets or sets saleOrderMode
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderMode")]
        public string SaleOrderMode { get; set; }

        /// <summary>
        /// Gets or sets saleOrderPartyId
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderPartyId")]
        public Guid? SaleOrderPartyId { get; set; }

        /// <summary>
        /// Gets or sets saleOrderTaxStatusEnum
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderTaxStatusEnum")]
        public string SaleOrderTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets saleOrderTaxRate
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderTaxRate")]
        public double? SaleOrderTaxRate { get; set; }

        /// <summary>
        /// Gets or sets saleOrderAmount
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderAmount")]
        public double? SaleOrderAmount { get; set; }

        /// <summary>
        /// Gets or sets saleOrderTaxAmount
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderTaxAmount")]
        public double? SaleOrderTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets recurPeriod
        /// </summary>
        [JsonProperty(PropertyName = "recurPeriod")]
        public string RecurPeriod { get; set; }

        /// <summary>
        /// Gets or sets recurPeriodCount
        /// </summary>
        [JsonProperty(PropertyName = "recurPeriodCount")]
        public int? RecurPeriodCount { get; set; }

        /// <summary>
        /// Gets or sets recurParentExpId
        /// </summary>
        [JsonProperty(PropertyName = "recurParentExpId")]
        public Guid? RecurParentExpId { get; set; }

        /// <summary>
        /// Gets or sets reference
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets dealershipCaption
        /// </summary>
        [JsonProperty(PropertyName = "dealershipCaption")]
        public string DealershipCaption { get; set; }

        /// <summary>
        /// Gets or sets partCaption
        /// </summary>
        [JsonProperty(PropertyName = "partCaption")]
        public string PartCaption { get; set; }

        /// <summary>
        /// Gets or sets supplierCaption
        /// </summary>
        [JsonProperty(PropertyName = "supplierCaption")]
        public string SupplierCaption { get; set; }

        /// <summary>
        /// Gets or sets categoryCaption
        /// </summary>
        [JsonProperty(PropertyName = "categoryCaption")]
        public string CategoryCaption { get; set; }

        /// <summary>
        /// Gets or sets estimateCaption
        /// </summary>
        [JsonProperty(PropertyName = "estimateCaption")]
        public string EstimateCaption { get; set; }

        /// <summary>
        /// Gets or sets baseCurrencyDisplay
        /// </summary>
        [JsonProperty(PropertyName = "baseCurrencyDisplay")]
        public string BaseCurrencyDisplay { get; set; }

        /// <summary>
        /// Gets or sets expenseCurrencyDisplay
        /// </summary>
        [JsonProperty(PropertyName = "expenseCurrencyDisplay")]
        public string ExpenseCurrencyDisplay { get; set; }

        /// <summary>
        /// Gets or sets saleOrderCaption
        /// </summary>
        [JsonProperty(PropertyName = "saleOrderCaption")]
        public string SaleOrderCaption { get; set; }

        /// <summary>
        /// Gets or sets recurCaption
        /// </summary>
        [JsonProperty(PropertyName = "recurCaption")]
        public string RecurCaption { get; set; }

        /// <summary>
        /// Gets or sets isTaxInclusive
        /// </summary>
        [JsonProperty(PropertyName = "isTaxInclusive")]
        public bool? IsTaxInclusive { get; set; }

        /// <summary>
        /// Gets or sets expenseGross
        /// </summary>
        [JsonProperty(PropertyName = "expenseGross")]
        public double? ExpenseGross { get; set; }

        /// <summary>
        /// Gets or sets expenseNet
        /// </summary>
        [JsonProperty(PropertyName = "expenseNet")]
        public double? ExpenseNet { get; set; }

        /// <summary>
        /// Gets or sets expensePayments
        /// </summary>
        [JsonProperty(PropertyName = "expensePayments")]
        public double? ExpensePayments { get; set; }

        /// <summary>
        /// Gets or sets expenseBalance
        /// </summary>
        [JsonProperty(PropertyName = "expenseBalance")]
        public double? ExpenseBalance { get; set; }

        /// <summary>
        /// Gets or sets baseGross
        /// </summary>
        [JsonProperty(PropertyName = "baseGross")]
        public double? BaseGross { get; set; }

        /// <summary>
        /// Gets or sets baseNet
        /// </summary>
        [JsonProperty(PropertyName = "baseNet")]
        public double? BaseNet { get; set; }

        /// <summary>
        /// Gets or sets basePayments
        /// </summary>
        [JsonProperty(PropertyName = "basePayments")]
        public double? BasePayments { get; set; }

        /// <summary>
        /// Gets or sets baseBalance
        /// </summary>
        [JsonProperty(PropertyName = "baseBalance")]
        public double? BaseBalance { get; set; }

        /// <summary>
        /// Gets or sets duplicateApproved
        /// </summary>
        [JsonProperty(PropertyName = "duplicateApproved")]
        public bool? DuplicateApproved { get; set; }

        /// <summary>
        /// Gets or sets paymentBalance
        /// </summary>
        [JsonProperty(PropertyName = "paymentBalance")]
        public double? PaymentBalance { get; set; }

        /// <summary>
        /// Gets or sets vehicleExpenseClass
        /// </summary>
        [JsonProperty(PropertyName = "vehicleExpenseClass")]
        public string VehicleExpenseClass { get; set; }

        /// <summary>
        /// Gets or sets shortCaption
        /// </summary>
        [JsonProperty(PropertyName = "shortCaption")]
        public string ShortCaption { get; set; }

        /// <summary>
        /// Gets or sets description
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets expenseDateCaption
        /// </summary>
        [JsonProperty(PropertyName = "expenseDateCaption")]
        public string ExpenseDateCaption { get; private set; }

        /// <summary>
        /// Gets or sets writebackSymbol
        /// </summary>
        [JsonProperty(PropertyName = "writebackSymbol")]
        public string WritebackSymbol { get; set; }
    }
}
