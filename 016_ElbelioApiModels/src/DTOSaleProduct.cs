using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Rest;
using Newtonsoft.Json;
using Elbelio.Api;
using Elbelio.Api.Models;

namespace Elbelio.Api.Models
{
    /// <summary>
    ///  Describes a sale product.
    /// </summary>
    public class DTOSaleProduct
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleProduct class.
        /// </summary>
        public DTOSaleProduct()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleProduct class.
        /// </summary>
        /// <param name="periodCount">Product coverage period count</param>
        /// <param name="productVariant">Product variant code</param>
        /// <param name="saleProductId">Sale product GID</param>
        /// <param name="saleId">Sale GID</param>
        /// <param name="vehicleId">Vehicle GID</param>
        /// <param name="productId">Product GID</param>
        /// <param name="productClass">Insurance product class: V, P, L, M</param>
        /// <param name="productSubClass">Insurance product sub class: Primary, Secondary, Monthly, Weekly, Tyre, Glass, LifeEvents, Health, GAP</param>
        /// <param name="insStartDate">Insurance start date</param>
        /// <param name="insContractRef">Insurance contract reference</param>
        /// <param name="insPaymentType">Insurance payment type: DD, CC</param>
        /// <param name="finSecurityType">Finance security type</param>
        /// <param name="finInstallment">Finance installment</param>
        /// <param name="customFieldsJson">Custom fields JSON</param>
        /// <param name="partId">Finance part payment GID</param>
        /// <param name="partQty">Finance part payment quantity</param>
        /// <param name="supplierId">Supplier GID</param>
        /// <param name="categoryId">Product category GID</param>
        /// <param name="purCurrencyId">Purchase currency GID</param>
        /// <param name="purTaxStatusEnum">Purchase tax status ID</param>
        /// <param name="purTaxRate">Purchase tax rate</param>
        /// <param name="purRate">Purchase rate</param>
        /// <param name="purAmount">Purchase amount</param>
        /// <param name="purTaxAmount">Purchase tax amount</param>
        /// <param name="purOffsetRateMethod">Purchase rounding method: RoundDefault, RoundUp, RoundDown</param>
        /// <param name="purOffsetAmount">Purchase rounding offset amount</param>
        /// <param name="saleCurrencyId">Sale currency GID</param>
        /// <param name="saleTaxStatusEnum">Sale tax status ID</param>
        /// <param name="saleTaxRate">Sale tax rate</param>
        /// <param name="saleRate">Sale rate</param>
        /// <param name="saleAmount">Sale amount</param>
        /// <param name="saleOffsetRateMethod">Sale rounding method: RoundDefault, RoundUp, RoundDown</param>
        /// <param name="saleOffsetAmount">Sale rounding offset amount</param>
        /// <param name="saleComCurrencyId">Sale commission currency GID</param>
        /// <param name="saleComTaxStatusEnum">Commission tax status ID</param>
        /// <param name="saleComTaxRate">Commission tax rate</param>
        /// <param name="saleComRate">Commission rate</param>
        /// <param name="saleComAmount">Commission amount</param>
        /// <param name="saleComTaxAmount">Commission tax amount</param>
        /// <param name="periodEnum">Product coverage period: Days, Weeks, Months, Years</param>
        /// <param name="excessAmount">Excess amount</param>
        /// <param name="benefitAmount">Benefit amount</param>
        /// <param name="isJoint">Is joint? 1 = yes, 0 = no</param>
        /// <param name="workflowStatusEnum">Workflow status of entity: 1 = Active, 2 = Pending, 3 = Complete, 4 = Cancelled</param>
        /// <param name="purTaxStatus">Describes a tax status.</param>
        /// <param name="saleTaxStatus">Describes a tax status.</param>
        /// <param name="saleComTaxStatus">Describes a tax status.</param>
        public DTOSaleProduct(System.Guid? saleProductId = default(System.Guid?), System.Guid? saleId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), System.Guid? productId = default(System.Guid?), string productClass = default(string), string productSubClass = default(string), System.DateTime? insStartDate = default(System.DateTime?), string insContractRef = default(string), string insPaymentType = default(string), string finSecurityType = default(string), double? finInstallment = default(double?), string customFieldsJson = default(string), System.Guid? partId = default(System.Guid?), double? partQty = default(double?), System.Guid? supplierId = default(System.Guid?), System.Guid? categoryId = default(System.Guid?), System.Guid? purCurrencyId = default(System.Guid?), string purTaxStatusEnum = default(string), double? purTaxRate = default(double?), double? purRate = default(double?), double? purAmount = default(double?), double? purTaxAmount = default(double?), string purOffsetRateMethod = default(string), double? purOffsetAmount = default(double?), System.Guid? saleCurrencyId = default(System.Guid?), string saleTaxStatusEnum = default(string), double? saleTaxRate = default(double?), double? saleRate = default(double?), double? saleAmount = default(double?), string saleOffsetRateMethod = default(string), double? saleOffsetAmount = default(double?), System.Guid? saleComCurrencyId = default(System.Guid?), string saleComTaxStatusEnum = default(string), double? saleComTaxRate = default(double?), double? saleComRate = default(double?), double? saleComAmount = default(double?), double? saleComTaxAmount = default(double?), string productVariant = default(string), int? periodCount = default(int?), string periodEnum = default(string), double? excessAmount = default(double?), double? benefitAmount = default(double?), bool? isJoint = default(bool?), string workflowStatusEnum = default(string), DTOTaxStatus purTaxStatus = default(DTOTaxStatus), DTOTaxStatus saleTaxStatus = default(DTOTaxStatus), DTOTaxStatus saleComTaxStatus = default(DTOTaxStatus))
        {
            // The constructor takes its parameters in a different order from the param tags above
            // it (periodCount and productVariant come near the end here), so callers should pass
            // arguments by name to avoid mixing up values of the same type.
            SaleProductId = saleProductId;
            SaleId = saleId;
            VehicleId = vehicleId;
            ProductId = productId;
            // Product class, sub class, payment type and the other coded fields are plain strings;
            // the allowed codes listed on the properties are not checked here, so any text is
            // accepted and sent as given.
            ProductClass = productClass;
            ProductSubClass = productSubClass;
            InsStartDate = insStartDate;
            InsContractRef = insContractRef;
            InsPaymentType = insPaymentType;
            FinSecurityType = finSecurityType;
            // Money, rate and quantity fields use nullable double, so null means the value was not
            // supplied, which is different from zero; double arithmetic on these amounts can carry
            // small binary rounding errors.
            FinInstallment = finInstallment;
            // CustomFieldsJson holds JSON as a string, so it is sent as one quoted, escaped string
            // value rather than as a nested JSON object.
            CustomFieldsJson = customFieldsJson;
            PartId = partId;
            PartQty = partQty;
            SupplierId = supplierId;
            CategoryId = categoryId;
            PurCurrencyId = purCurrencyId;
            // Each of the purchase, sale and commission sides has both a string tax status code
            // and, further down, a DTOTaxStatus object; they are set separately and nothing here
            // keeps the two in step.
            PurTaxStatusEnum = purTaxStatusEnum;
            PurTaxRate = purTaxRate;
            PurRate = purRate;
            PurAmount = purAmount;
            PurTaxAmount = purTaxAmount;
            // The rounding method is text such as RoundDefault, RoundUp or RoundDown, and the
            // matching offset amount is a separate field that the service is left to keep
            // consistent with it.
            PurOffsetRateMethod = purOffsetRateMethod;
            PurOffsetAmount = purOffsetAmount;
            SaleCurrencyId = saleCurrencyId;
            SaleTaxStatusEnum = saleTaxStatusEnum;
            SaleTaxRate = saleTaxRate;
            SaleRate = saleRate;
            SaleAmount = saleAmount;
            SaleOffsetRateMethod = saleOffsetRateMethod;
            SaleOffsetAmount = saleOffsetAmount;
            // Commission fields mirror the sale fields but carry their own currency, so a
            // commission amount need not be in the same currency as the sale amount.
            SaleComCurrencyId = saleComCurrencyId;
            SaleComTaxStatusEnum = saleComTaxStatusEnum;
            SaleComTaxRate = saleComTaxRate;
            SaleComRate = saleComRate;
            SaleComAmount = saleComAmount;
            SaleComTaxAmount = saleComTaxAmount;
            ProductVariant = productVariant;
            // PeriodCount and PeriodEnum together give the coverage length; for example a count of
            // 12 with Months describes twelve months of cover, and either one alone is incomplete.
            PeriodCount = periodCount;
            PeriodEnum = periodEnum;
            ExcessAmount = excessAmount;
            BenefitAmount = benefitAmount;
            // IsJoint is a nullable bool, so it is written to JSON as true, false or null, even
            // though its description speaks of 1 and 0.
            IsJoint = isJoint;
            // WorkflowStatusEnum is a string even though its description lists numbers 1 to 4, so
            // the service's text is kept as it arrives and is not parsed into a number.
            WorkflowStatusEnum = workflowStatusEnum;
            // The three DTOTaxStatus objects are stored by reference, so changing one after
            // construction also changes what this product holds.
            PurTaxStatus = purTaxStatus;
            SaleTaxStatus = saleTaxStatus;
            SaleComTaxStatus = saleComTaxStatus;
        }

        /// <summary>
        /// Gets or sets sale product GID
        /// </summary>
        [JsonProperty(PropertyName = "saleProductId")]
        public System.Guid? SaleProductId { get; set; }

        /// <summary>
        /// Gets or sets sale GID
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// Gets or sets vehicle GID
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or sets product GID
        /// </summary>
        [JsonProperty(PropertyName = "productId")]
        public System.Guid? ProductId { get; set; }

        /// <summary>
        /// Gets or sets insurance product class: V, P, L, M
        /// </summary>
        [JsonProperty(PropertyName = "productClass")]
        public string ProductClass { get; set; }

        /// <summary>
        /// Gets or sets insurance product sub class: Primary,
        /// Secondary, Monthly, Weekly, Tyre, Glass, LifeEvents,
        /// Health, GAP
        /// </summary>
        [JsonProperty(PropertyName = "productSubClass")]
        public string ProductSubClass { get; set; }

        /// <summary>
        /// Gets or sets insurance start date
        /// </summary>
        [JsonProperty(PropertyName = "insStartDate")]
        public System.DateTime? InsStartDate { get; set; }

        /// <summary>
        /// Gets or sets insurance contract reference
        /// </summary>
        [JsonProperty(PropertyName = "insContractRef")]
        public string InsContractRef { get; set; }

        /// <summary>
        /// Gets or sets insurance payment type: DD, CC
        /// </summary>
        [JsonProperty(PropertyName = "insPaymentType")]
        public string InsPaymentType { get; set; }

        /// <summary>
        /// Gets or sets finance security type
        /// </summary>
        [JsonProperty(PropertyName = "finSecurityType")]
        public string FinSecurityType { get; set; }

        /// <summary>
        /// Gets or sets finance installment
        /// </summary>
        [JsonProperty(PropertyName = "finInstallment")]
        public double? FinInstallment { get; set; }

        /// <summary>
        /// Gets or sets custom fields JSON
        /// </summary>
        [JsonProperty(PropertyName = "customFieldsJson")]
        public string CustomFieldsJson { get; set; }

        /// <summary>
        /// Gets or sets finance part payment GID
        /// </summary>
        [JsonProperty(PropertyName = "partId")]
        public System.Guid? PartId { get; set; }

        /// <summary>
        /// Gets or sets finance part payment quantity
        /// </summary>
        [JsonProperty(PropertyName = "partQty")]
        public double? PartQty { get; set; }

        /// <summary>
        /// Gets or sets supplier GID
        /// </summary>
        [JsonProperty(PropertyName = "supplierId")]
        public System.Guid? SupplierId { get; set; }

        /// <summary>
        /// Gets or sets product category GID
        /// </summary>
        [JsonProperty(PropertyName = "categoryId")]
        public System.Guid? CategoryId { get; set; }

        /// <summary>
        /// Gets or sets purchase currency GID
        /// </summary>
        [JsonProperty(PropertyName = "purCurrencyId")]
        public System.Guid? PurCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets purchase tax status ID
        /// </summary>
        [JsonProperty(PropertyName = "purTaxStatusEnum")]
        public string PurTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets purchase tax rate
        /// </summary>
        [JsonProperty(PropertyName = "purTaxRate")]
        public double? PurTaxRate { get; set; }

        /// <summary>
        /// Gets or sets purchase rate
        /// </summary>
        [JsonProperty(PropertyName = "purRate")]
        public double? PurRate { get; set; }

        /// <summary>
        /// Gets or sets purchase amount
        /// </summary>
        [JsonProperty(PropertyName = "purAmount")]
        public double? PurAmount { get; set; }

        /// <summary>
        /// Gets or sets purchase tax amount
        /// </summary>
        [JsonProperty(PropertyName = "purTaxAmount")]
        public double? PurTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets purchase rounding method: RoundDefault, RoundUp,
        /// RoundDown
        /// </summary>
        [JsonProperty(PropertyName = "purOffsetRateMethod")]
        public string PurOffsetRateMethod { get; set; }

        /// <summary>
        /// Gets or sets purchase rounding offset amount
        /// </summary>
        [JsonProperty(PropertyName = "purOffsetAmount")]
        public double? PurOffsetAmount { get; set; }

        /// <summary>
        /// Gets or sets sale currency GID
        /// </summary>
        [JsonProperty(PropertyName = "saleCurrencyId")]
        public System.Guid? SaleCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets sale tax status ID
        /// </summary>
        [JsonProperty(PropertyName = "saleTaxStatusEnum")]
        public string SaleTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets sale tax rate
        /// </summary>
        [JsonProperty(PropertyName = "saleTaxRate")]
        public double? SaleTaxRate { get; set; }

        /// <summary>
        /// Gets or sets sale rate
        /// </summary>
        [JsonProperty(PropertyName = "saleRate")]
        public double? SaleRate { get; set; }

        /// <summary>
        /// Gets or sets sale amount
        /// </summary>
        [JsonProperty(PropertyName = "saleAmount")]
        public double? SaleAmount { get; set; }

        /// <summary>
        /// Gets or sets sale rounding method: RoundDefault, RoundUp,
        /// RoundDown
        /// </summary>
        [JsonProperty(PropertyName = "saleOffsetRateMethod")]
        public string SaleOffsetRateMethod { get; set; }

        /// <summary>
        /// Gets or sets sale rounding offset amount
        /// </summary>
        [JsonProperty(PropertyName = "saleOffsetAmount")]
        public double? SaleOffsetAmount { get; set; }

        /// <summary>
        /// Gets or sets sale commission currency GID
        /// </summary>
        [JsonProperty(PropertyName = "saleComCurrencyId")]
        public System.Guid? SaleComCurrencyId { get; set; }

        /// <summary>
        /// Gets or sets commission tax status ID
        /// </summary>
        [JsonProperty(PropertyName = "saleComTaxStatusEnum")]
        public string SaleComTaxStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets commission tax rate
        /// </summary>
        [JsonProperty(PropertyName = "saleComTaxRate")]
        public double? SaleComTaxRate { get; set; }

        /// <summary>
        /// Gets or sets commission rate
        /// </summary>
        [JsonProperty(PropertyName = "saleComRate")]
        public double? SaleComRate { get; set; }

        /// <summary>
        /// Gets or sets commission amount
        /// </summary>
        [JsonProperty(PropertyName = "saleComAmount")]
        public double? SaleComAmount { get; set; }

        /// <summary>
        /// Gets or sets commission tax amount
        /// </summary>
        [JsonProperty(PropertyName = "saleComTaxAmount")]
        public double? SaleComTaxAmount { get; set; }

        /// <summary>
        /// Gets or sets product variant code
        /// </summary>
        [JsonProperty(PropertyName = "productVariant")]
        public string ProductVariant { get; set; }

        /// <summary>
        /// Gets or sets product coverage period count
        /// </summary>
        [JsonProperty(PropertyName = "periodCount")]
        public int? PeriodCount { get; set; }

        /// <summary>
        /// Gets or sets product coverage period: Days, Weeks, Months,
        /// Years
        /// </summary>
        [JsonProperty(PropertyName = "periodEnum")]
        public string PeriodEnum { get; set; }

        /// <summary>
        /// Gets or sets excess amount
        /// </summary>
        [JsonProperty(PropertyName = "excessAmount")]
        public double? ExcessAmount { get; set; }

        /// <summary>
        /// Gets or sets benefit amount
        /// </summary>
        [JsonProperty(PropertyName = "benefitAmount")]
        public double? BenefitAmount { get; set; }

        /// <summary>
        /// Gets or sets is joint? 1 = yes, 0 = no
        /// </summary>
        [JsonProperty(PropertyName = "isJoint")]
        public bool? IsJoint { get; set; }

        /// <summary>
        /// Gets or sets workflow status of entity: 1 = Active, 2 = Pending,
        /// 3 = Complete, 4 = Cancelled
        /// </summary>
        [JsonProperty(PropertyName = "workflowStatusEnum")]
        public string WorkflowStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets describes a tax status.
        /// </summary>
        [JsonProperty(PropertyName = "purTaxStatus")]
        public DTOTaxStatus PurTaxStatus { get; set; }

        /// <summary>
        /// Gets or sets describes a tax status.
        /// </summary>
        [JsonProperty(PropertyName = "saleTaxStatus")]
        public DTOTaxStatus SaleTaxStatus { get; set; }

        /// <summary>
        /// Gets or sets describes a tax status.
        /// </summary>
        [JsonProperty(PropertyName = "saleComTaxStatus")]
        public DTOTaxStatus SaleComTaxStatus { get; set; }

    }
}
