/*
 * Describes one vehicle offer together with the buyer's dealership and the vehicle itself,
 * exchanged as JSON through Newtonsoft.Json. Deserialization uses the empty constructor and then
 * sets only the keys present, while the other constructor copies its arguments one to one.
 * VehicleID and the nested Vehicle are held separately, as are BuyerDealershipID and
 * BuyerDealership, so nothing here keeps an ID in step with its object.
 */
using Microsoft.Rest;
using BrinoTra.Api;
using BrinoTra.Api.Models;
using Newtonsoft.Json;

namespace BrinoTra.Api.Models
{
    public class DTOPurchasedVehicle
    {
        public DTOPurchasedVehicle() { }
        /// <summary>
        /// Use named arguments: several neighbouring parameters share int? or DateTime? types, and
        /// a shifted positional argument still compiles.
        /// </summary>
        public DTOPurchasedVehicle(int? vehicleOfferID = default(int?), int? vehicleID = default(int?), double? amount = default(double?), int? offerType = default(int?), int? offerStatus = default(int?), int? buyerDealershipID = default(int?), DTODealershipResult buyerDealership = default(DTODealershipResult), string buyerComment = default(string), string sellerComment = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), System.DateTime? metadataAccessRequested = default(System.DateTime?), System.DateTime? metadataAccessGranted = default(System.DateTime?), System.DateTime? metadataRetrieved = default(System.DateTime?), DTOVehicle vehicle = default(DTOVehicle))
        {
            VehicleOfferID = vehicleOfferID;
            VehicleID = vehicleID;
            Amount = amount;
            OfferType = offerType;
            OfferStatus = offerStatus;
            BuyerDealershipID = buyerDealershipID;
            BuyerDealership = buyerDealership;
            BuyerComment = buyerComment;
            SellerComment = sellerComment;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            MetadataAccessRequested = metadataAccessRequested;
            MetadataAccessGranted = metadataAccessGranted;
            MetadataRetrieved = metadataRetrieved;
            Vehicle = vehicle;
        }
        [JsonProperty(PropertyName = "vehicleOfferID")]
        public int? VehicleOfferID { get; set; }
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }
        /// <summary>
        /// Amount is a double? with no currency or sign checks; OfferType and OfferStatus are raw
        /// integers kept exactly as sent.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }
        [JsonProperty(PropertyName = "offerType")]
        public int? OfferType { get; set; }
        [JsonProperty(PropertyName = "offerStatus")]
        public int? OfferStatus { get; set; }
        [JsonProperty(PropertyName = "buyerDealershipID")]
        public int? BuyerDealershipID { get; set; }
        [JsonProperty(PropertyName = "buyerDealership")]
        public DTODealershipResult BuyerDealership { get; set; }
        [JsonProperty(PropertyName = "buyerComment")]
        public string BuyerComment { get; set; }
        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }
        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// The three metadata timestamps are independent nullable values; nothing here requires
        /// them to follow request, grant, retrieval order.
        /// </summary>
        [JsonProperty(PropertyName = "metadataAccessRequested")]
        public System.DateTime? MetadataAccessRequested { get; set; }
        [JsonProperty(PropertyName = "metadataAccessGranted")]
        public System.DateTime? MetadataAccessGranted { get; set; }
        [JsonProperty(PropertyName = "metadataRetrieved")]
        public System.DateTime? MetadataRetrieved { get; set; }
        /// <summary>
        /// Vehicle is null when the key is absent, so check it before reading its fields.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicle Vehicle { get; set; }
    }
}
