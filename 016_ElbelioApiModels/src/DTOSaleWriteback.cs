/*
 * Carries the writeback totals of one sale as JSON, together with per-vehicle
 * DTOSaleVehicleWriteback lines for sold and purchased vehicles. The summary figures are plain
 * stored doubles: nothing in this class sums the vehicle lists to produce them. After editing a
 * list, a caller therefore has to set any affected summary value itself. Properties map to the
 * camelCase names in their attributes, and unset members stay null.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public class DTOSaleWriteback
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleWriteback class.
        /// </summary>
        public DTOSaleWriteback()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleWriteback class.
        /// </summary>
        public DTOSaleWriteback(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?), double? summaryWritebackBalanceAmount = default(double?), double? summarySaleWritebackAmount = default(double?), double? summarySaleWritebackTaxAmount = default(double?), double? summaryPurchaseWritebackAmount = default(double?), double? summaryPurchaseWritebackTaxAmount = default(double?), IList<DTOSaleVehicleWriteback> vehiclesSoldWriteback = default(IList<DTOSaleVehicleWriteback>), IList<DTOSaleVehicleWriteback> vehiclesPurchasedWriteback = default(IList<DTOSaleVehicleWriteback>))
        {
            // All nine parameters are optional and default to null. A list passed in is stored as
            // the same reference, so later changes the caller makes to that list show up in this
            // object.
            SaleId = saleId;
            SaleNo = saleNo;
            SummaryWritebackBalanceAmount = summaryWritebackBalanceAmount;
            SummarySaleWritebackAmount = summarySaleWritebackAmount;
            SummarySaleWritebackTaxAmount = summarySaleWritebackTaxAmount;
            SummaryPurchaseWritebackAmount = summaryPurchaseWritebackAmount;
            SummaryPurchaseWritebackTaxAmount = summaryPurchaseWritebackTaxAmount;
            VehiclesSoldWriteback = vehiclesSoldWriteback;
            VehiclesPurchasedWriteback = vehiclesPurchasedWriteback;
        }

        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// These are double-precision values, so a total compared with the sum of its line amounts
        /// can differ in the last digits.
        /// </summary>
        [JsonProperty(PropertyName = "summaryWritebackBalanceAmount")]
        public double? SummaryWritebackBalanceAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleWritebackAmount")]
        public double? SummarySaleWritebackAmount { get; set; }

        [JsonProperty(PropertyName = "summarySaleWritebackTaxAmount")]
        public double? SummarySaleWritebackTaxAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseWritebackAmount")]
        public double? SummaryPurchaseWritebackAmount { get; set; }

        [JsonProperty(PropertyName = "summaryPurchaseWritebackTaxAmount")]
        public double? SummaryPurchaseWritebackTaxAmount { get; set; }

        /// <summary>
        /// Under default serializer settings, a null list is written as JSON null while an empty
        /// list is written as [], so consumers see the two differently.
        /// </summary>
        [JsonProperty(PropertyName = "vehiclesSoldWriteback")]
        public IList<DTOSaleVehicleWriteback> VehiclesSoldWriteback { get; set; }

        [JsonProperty(PropertyName = "vehiclesPurchasedWriteback")]
        public IList<DTOSaleVehicleWriteback> VehiclesPurchasedWriteback { get; set; }

    }
}
