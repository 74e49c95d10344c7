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
    ///  Describes a sales results
    /// </summary>
    public class DTOSaleResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleResult class.
        /// </summary>
        public DTOSaleResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleResult class.
        /// </summary>
        /// <param name="saleId">Sale GID</param>
        /// <param name="saleNo">Sale number</param>
        /// <param name="saleStatusEnum">Sale status id: 1 = Created, 2 = Proposed,
        /// 3 = Approved</param>
        /// <param name="saleStatusCaption">Sale status caption</param>
        /// <param name="saleTypeEnum">Sale type id</param>
        /// <param name="saleTypeCaption">Sale type caption</param>
        /// <param name="saleDate">Sale date</param>
        /// <param name="settleDate">Settlement date</param>
        /// <param name="accDate">Accounting date</param>
        /// <param name="effectiveAccountingDate">Effective accounting date</param>
        /// <param name="vehicleId">Vehicle GID</param>
        /// <param name="vehicleSale">Vehicle for sale</param>
        /// <param name="vehiclePurchase">Vehicle to purchase</param>
        /// <param name="customerId">Main customer GID</param>
        /// <param name="customerName">Main customer name</param>
        /// <param name="salesPersonId">Main salesperson GID</param>
        /// <param name="salesPersonName">Main salesperson name</param>
        /// <param name="companyId">Branch company GID</param>
        /// <param name="companyName">Branch company name</param>
        /// <param name="companyCode">Branch company code</param>
        /// <param name="customerCount">Number of customers</param>
        /// <param name="vehicleSaleCount">Number of vehicles for sale</param>
        /// <param name="vehiclePurchaseCount">Number of vehicles to purchase</param>
        /// <param name="financeExists">Finance exists?</param>
        /// <param name="vehicleSaleYear">Vehicle for sale year</param>
        /// <param name="vehicleSaleMake">Vehicle for sale make</param>
        /// <param name="vehicleSaleModel">Vehicle for sale model</param>
        /// <param name="vehicleSaleVariant">Vehicle for sale variant</param>
        /// <param name="vehicleSaleStockNo">Vehicle for sale stock number</param>
        /// <param name="vehicleThumbnailUrl">Vehicle for sale thumbnail image URL</param>
        /// <param name="vehicleImageUrl">Vehicle for sale large image URL</param>
        public DTOSaleResult(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), int? saleStatusEnum = default(int?), string saleStatusCaption = default(string), int? saleTypeEnum = default(int?), string saleTypeCaption = default(string), System.DateTime? saleDate = default(System.DateTime?), System.DateTime? settleDate = default(System.DateTime?), System.DateTime? accDate = default(System.DateTime?), System.DateTime? effectiveAccountingDate = default(System.DateTime?), System.Guid? vehicleId = default(System.Guid?), string vehicleSale = default(string), string vehiclePurchase = default(string), System.Guid? customerId = default(System.Guid?), string customerName = default(string), System.Guid? salesPersonId = default(System.Guid?), string salesPersonName = default(string), System.Guid? companyId = default(System.Guid?), string companyName = default(string), string companyCode = default(string), int? customerCount = default(int?), int? vehicleSaleCount = default(int?), int? vehiclePurchaseCount = default(int?), int? financeExists = default(int?), int? vehicleSaleYear = default(int?), string vehicleSaleMake = default(string), string vehicleSaleModel = default(string), string vehicleSaleVariant = default(string), int? vehicleSaleStockNo = default(int?), string vehicleThumbnailUrl = default(string), string vehicleImageUrl = default(string))
        {
            // Each parameter here matches the position and name of the property it sets, and
            // everything defaults to null so a partial result can be built.
            SaleId = saleId;
            SaleNo = saleNo;
            // SaleStatusEnum is an int here, unlike the string workflow status fields in the
            // product models; the caption beside it is a separate string that is not derived from
            // the number.
            SaleStatusEnum = saleStatusEnum;
            SaleStatusCaption = saleStatusCaption;
            SaleTypeEnum = saleTypeEnum;
            SaleTypeCaption = saleTypeCaption;
            // The sale, settlement, accounting and effective accounting dates are four independent
            // nullable values, with no ordering between them enforced here.
            SaleDate = saleDate;
            SettleDate = settleDate;
            AccDate = accDate;
            EffectiveAccountingDate = effectiveAccountingDate;
            // VehicleId is a single vehicle GID while VehicleSale and VehiclePurchase are
            // descriptive strings, and the counts below show a sale can involve more than one
            // vehicle of each kind.
            VehicleId = vehicleId;
            VehicleSale = vehicleSale;
            VehiclePurchase = vehiclePurchase;
            // The customer and salesperson fields describe only the main one; CustomerCount gives
            // how many customers there are in total.
            CustomerId = customerId;
            CustomerName = customerName;
            SalesPersonId = salesPersonId;
            SalesPersonName = salesPersonName;
            CompanyId = companyId;
            CompanyName = companyName;
            CompanyCode = companyCode;
            // The counts are nullable, so a missing count is null and not zero.
            CustomerCount = customerCount;
            VehicleSaleCount = vehicleSaleCount;
            VehiclePurchaseCount = vehiclePurchaseCount;
            // FinanceExists is an int and not a bool, so the service's number is kept as is, and
            // any test on it must compare numbers.
            FinanceExists = financeExists;
            // The vehicleSale fields describe the vehicle for sale only, not the purchase vehicle.
            VehicleSaleYear = vehicleSaleYear;
            VehicleSaleMake = vehicleSaleMake;
            VehicleSaleModel = vehicleSaleModel;
            VehicleSaleVariant = vehicleSaleVariant;
            // VehicleSaleStockNo is an int, so a stock number with letters or leading zeros cannot
            // be represented and would fail to deserialize or lose its zeros.
            VehicleSaleStockNo = vehicleSaleStockNo;
            // The image URLs are kept as plain strings and are not parsed or validated here.
            VehicleThumbnailUrl = vehicleThumbnailUrl;
            VehicleImageUrl = vehicleImageUrl;
        }

        /// <summary>
        /// Gets or sets sale GID
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// Gets or sets sale number
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Gets or sets sale status id: 1 = Created, 2 = Proposed,
        /// 3 = Approved
        /// </summary>
        [JsonProperty(PropertyName = "saleStatusEnum")]
        public int? SaleStatusEnum { get; set; }

        /// <summary>
        /// Gets or sets sale status caption
        /// </summary>
        [JsonProperty(PropertyName = "saleStatusCaption")]
        public string SaleStatusCaption { get; set; }

        /// <summary>
        /// Gets or sets sale type id
        /// </summary>
        [JsonProperty(PropertyName = "saleTypeEnum")]
        public int? SaleTypeEnum { get; set; }

        /// <summary>
        /// Gets or sets sale type caption
        /// </summary>
        [JsonProperty(PropertyName = "saleTypeCaption")]
        public string SaleTypeCaption { get; set; }

        /// <summary>
        /// Gets or sets sale date
        /// </summary>
        [JsonProperty(PropertyName = "saleDate")]
        public System.DateTime? SaleDate { get; set; }

        /// <summary>
        /// Gets or sets settlement date
        /// </summary>
        [JsonProperty(PropertyName = "settleDate")]
        public System.DateTime? SettleDate { get; set; }

        /// <summary>
        /// Gets or sets accounting date
        /// </summary>
        [JsonProperty(PropertyName = "accDate")]
        public System.DateTime? AccDate { get; set; }

        /// <summary>
        /// Gets or sets effective accounting date
        /// </summary>
        [JsonProperty(PropertyName = "effectiveAccountingDate")]
        public System.DateTime? EffectiveAccountingDate { get; set; }

        /// <summary>
        /// Gets or sets vehicle GID
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSale")]
        public string VehicleSale { get; set; }

        /// <summary>
        /// Gets or sets vehicle to purchase
        /// </summary>
        [JsonProperty(PropertyName = "vehiclePurchase")]
        public string VehiclePurchase { get; set; }

        /// <summary>
        /// Gets or sets main customer GID
        /// </summary>
        [JsonProperty(PropertyName = "customerId")]
        public System.Guid? CustomerId { get; set; }

        /// <summary>
        /// Gets or sets main customer name
        /// </summary>
        [JsonProperty(PropertyName = "customerName")]
        public string CustomerName { get; set; }

        /// <summary>
        /// Gets or sets main salesperson GID
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonId")]
        public System.Guid? SalesPersonId { get; set; }

        /// <summary>
        /// Gets or sets main salesperson name
        /// </summary>
        [JsonProperty(PropertyName = "salesPersonName")]
        public string SalesPersonName { get; set; }

        /// <summary>
        /// Gets or sets branch company GID
        /// </summary>
        [JsonProperty(PropertyName = "companyId")]
        public System.Guid? CompanyId { get; set; }

        /// <summary>
        /// Gets or sets branch company name
        /// </summary>
        [JsonProperty(PropertyName = "companyName")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets branch company code
        /// </summary>
        [JsonProperty(PropertyName = "companyCode")]
        public string CompanyCode { get; set; }

        /// <summary>
        /// Gets or sets number of customers
        /// </summary>
        [JsonProperty(PropertyName = "customerCount")]
        public int? CustomerCount { get; set; }

        /// <summary>
        /// Gets or sets number of vehicles for sale
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleCount")]
        public int? VehicleSaleCount { get; set; }

        /// <summary>
        /// Gets or sets number of vehicles to purchase
        /// </summary>
        [JsonProperty(PropertyName = "vehiclePurchaseCount")]
        public int? VehiclePurchaseCount { get; set; }

        /// <summary>
        /// Gets or sets finance exists?
        /// </summary>
        [JsonProperty(PropertyName = "financeExists")]
        public int? FinanceExists { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale year
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleYear")]
        public int? VehicleSaleYear { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale make
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleMake")]
        public string VehicleSaleMake { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale model
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleModel")]
        public string VehicleSaleModel { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale variant
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleVariant")]
        public string VehicleSaleVariant { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale stock number
        /// </summary>
        [JsonProperty(PropertyName = "vehicleSaleStockNo")]
        public int? VehicleSaleStockNo { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale thumbnail image URL
        /// </summary>
        [JsonProperty(PropertyName = "vehicleThumbnailUrl")]
        public string VehicleThumbnailUrl { get; set; }

        /// <summary>
        /// Gets or sets vehicle for sale large image URL
        /// </summary>
        [JsonProperty(PropertyName = "vehicleImageUrl")]
        public string VehicleImageUrl { get; set; }

    }
}
