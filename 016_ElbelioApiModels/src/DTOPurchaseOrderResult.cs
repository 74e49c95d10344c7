/*
 * Holds one purchase-order row as exchanged in JSON: each property is tagged with JsonProperty, so
 * Json.NET reads and writes it under a camelCase key. Each property is nullable, so a key missing
 * from the payload leaves the property null rather than failing. The type has no behaviour of its
 * own. Instances are either filled by the serializer through the parameterless constructor and
 * setters, or built in code through the constructor that takes every field as an optional
 * argument.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;

    public class DTOPurchaseOrderResult
    {
        /// <summary>
        /// Json.NET picks this public parameterless constructor by default and then assigns each
        /// key it finds through the setters. A plain new DTOPurchaseOrderResult() also binds here,
        /// since overload resolution prefers it over the constructor whose every argument is
        /// optional.
        /// </summary>
        public DTOPurchaseOrderResult()
        {
        }

        /// <summary>
        /// Every argument defaults to null, so callers can pass by name only the fields they know,
        /// e.g. orderNo: 42, and the rest stay null.
        /// </summary>
        public DTOPurchaseOrderResult(System.Guid? id = default(System.Guid?), string supplierCaption = default(string), string vehicleCaption = default(string), System.DateTime? orderDate = default(System.DateTime?), string orderStatus = default(string), string orderStatusCaption = default(string), int? orderNo = default(int?), double? orderAmount = default(double?), string description = default(string), string actionedByContactCaption = default(string), System.DateTime? actionedDate = default(System.DateTime?), System.Guid? partId = default(System.Guid?))
        {
            Id = id;
            SupplierCaption = supplierCaption;
            VehicleCaption = vehicleCaption;
            OrderDate = orderDate;
            // The status code and its caption are stored side by side exactly as given; nothing
            // here keeps them consistent with each other.
            OrderStatus = orderStatus;
            OrderStatusCaption = orderStatusCaption;
            OrderNo = orderNo;
            OrderAmount = orderAmount;
            Description = description;
            ActionedByContactCaption = actionedByContactCaption;
            ActionedDate = actionedDate;
            PartId = partId;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "supplierCaption")]
        public string SupplierCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCaption")]
        public string VehicleCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "orderDate")]
        public System.DateTime? OrderDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "orderStatus")]
        public string OrderStatus { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "orderStatusCaption")]
        public string OrderStatusCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "orderNo")]
        public int? OrderNo { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "orderAmount")]
        public double? OrderAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "actionedByContactCaption")]
        public string ActionedByContactCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "actionedDate")]
        public System.DateTime? ActionedDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "partId")]
        public System.Guid? PartId { get; set; }
    }
}
