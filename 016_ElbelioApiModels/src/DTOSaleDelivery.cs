/*
 * Describes a sale's delivery: its status as both a number and a lookup object, who started and
 * finished it and when, free-text instructions, and the delivered items as ids and as lookups. It
 * is a plain Json.NET data holder that DTOSaleDetails embeds under "delivery". Each related entity
 * appears twice, once as a Guid and once as an object, and the class keeps no link between the
 * pair.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleDelivery DTO 
    /// </summary>
    public class DTOSaleDelivery
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleDelivery class.
        /// </summary>
        public DTOSaleDelivery()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleDelivery class.
        /// </summary>
        public DTOSaleDelivery(Guid? saleId = default(Guid?), int? saleNo = default(int?), int? deliveryStatusEnum = default(int?), Guid? deliveryStartById = default(Guid?), DateTime? deliveryStartDate = default(DateTime?), string deliveryInstructions = default(string), Guid? deliveryEndById = default(Guid?), DateTime? deliveryEndDate = default(DateTime?), IList<Guid?> deliveryItemIds = default(IList<Guid?>), DTOLookupInternal deliveryStatus = default(DTOLookupInternal), IList<DTOLookupExternal> deliveryItems = default(IList<DTOLookupExternal>), DTOContactResult deliveryStartBy = default(DTOContactResult), DTOContactResult deliveryEndBy = default(DTOContactResult))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            DeliveryStatusEnum = deliveryStatusEnum;
            DeliveryStartById = deliveryStartById;
            DeliveryStartDate = deliveryStartDate;
            DeliveryInstructions = deliveryInstructions;
            DeliveryEndById = deliveryEndById;
            DeliveryEndDate = deliveryEndDate;
            // The lists are stored by reference, so later changes to the caller's list show up
            // here, and a null argument leaves the property null rather than empty.
            DeliveryItemIds = deliveryItemIds;
            DeliveryStatus = deliveryStatus;
            DeliveryItems = deliveryItems;
            DeliveryStartBy = deliveryStartBy;
            DeliveryEndBy = deliveryEndBy;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// Held as int?, unlike DTOSaleDetails, which carries its type and status enums as strings;
        /// a JSON string that is not a number cannot be converted into this property.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStatusEnum")]
        public int? DeliveryStatusEnum { get; set; }

        [JsonProperty(PropertyName = "deliveryStartById")]
        public Guid? DeliveryStartById { get; set; }

        /// <summary>
        /// Start and end dates are independent nullable values; nothing here requires the end to
        /// follow the start or to be set only once the start is.
        /// </summary>
        [JsonProperty(PropertyName = "deliveryStartDate")]
        public DateTime? DeliveryStartDate { get; set; }

        [JsonProperty(PropertyName = "deliveryInstructions")]
        public string DeliveryInstructions { get; set; }

        [JsonProperty(PropertyName = "deliveryEndById")]
        public Guid? DeliveryEndById { get; set; }

        [JsonProperty(PropertyName = "deliveryEndDate")]
        public DateTime? DeliveryEndDate { get; set; }

        [JsonProperty(PropertyName = "deliveryItemIds")]
        public IList<Guid?> DeliveryItemIds { get; set; }

        [JsonProperty(PropertyName = "deliveryStatus")]
        public DTOLookupInternal DeliveryStatus { get; set; }

        [JsonProperty(PropertyName = "deliveryItems")]
        public IList<DTOLookupExternal> DeliveryItems { get; set; }

        [JsonProperty(PropertyName = "deliveryStartBy")]
        public DTOContactResult DeliveryStartBy { get; set; }

        [JsonProperty(PropertyName = "deliveryEndBy")]
        public DTOContactResult DeliveryEndBy { get; set; }

    }
}
