/*
 * Holds one offer made on a vehicle by a buying dealership, bound to camelCase JSON keys through
 * Newtonsoft.Json attributes. Json.NET builds instances through the parameterless constructor and
 * the property setters. The all-optional constructor lets code set any subset by name and leaves
 * the rest null. The buyer dealership and the vehicle are nested objects held by reference beside
 * their own numeric IDs, and nothing in the type keeps each ID in step with its object.
 */
using Newtonsoft.Json;

#pragma warning disable 1591

namespace Elbelio.Api.Models
{
    public class DTOWholesaleVehicleOffer
    {
        /// <summary>
        /// Default constructor for Json Serializer.
        /// </summary>
        public DTOWholesaleVehicleOffer() {}

        /// <summary>
        /// Full constructor.
        /// </summary>
        public DTOWholesaleVehicleOffer(int? vehicleOfferID = default, int? vehicleID = default, double? amount = default, string offerType = default, string offerStatus = default, int? buyerDealershipID = default, DTOWholesaleDealershipResult buyerDealership = default, string buyerComment = default, string sellerComment = default, System.DateTime? createdDate = default, System.DateTime? updatedDate = default, DTOWholesaleVehicleResult vehicle = default, System.DateTime? metadataAccessRequested = default, System.DateTime? metadataAccessGranted = default, System.DateTime? metadataRetrieved = default, string createdByName = default, string updatedByName = default)
        {
            // Every argument is stored as passed, so a zero or negative Amount, a null status or
            // mismatched IDs are accepted here without complaint.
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
            Vehicle = vehicle;
            MetadataAccessRequested = metadataAccessRequested;
            MetadataAccessGranted = metadataAccessGranted;
            MetadataRetrieved = metadataRetrieved;
            CreatedByName = createdByName;
            UpdatedByName = updatedByName;
        }

        [JsonProperty(PropertyName = "vehicleOfferID")]
        public int? VehicleOfferID { get; set; }

        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Amount is a double?, so integer and fractional JSON numbers are both accepted, and null
        /// means no amount was sent rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// OfferType and OfferStatus are free strings, so no fixed set of values is enforced when
        /// JSON is read.
        /// </summary>
        [JsonProperty(PropertyName = "offerType")]
        public string OfferType { get; set; }

        [JsonProperty(PropertyName = "offerStatus")]
        public string OfferStatus { get; set; }

        [JsonProperty(PropertyName = "buyerDealershipID")]
        public int? BuyerDealershipID { get; set; }

        /// <summary>
        /// A nested JSON object here becomes a DTOWholesaleDealershipResult, and a null or missing
        /// key leaves it null even when BuyerDealershipID is set.
        /// </summary>
        [JsonProperty(PropertyName = "buyerDealership")]
        public DTOWholesaleDealershipResult BuyerDealership { get; set; }

        [JsonProperty(PropertyName = "buyerComment")]
        public string BuyerComment { get; set; }

        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        [JsonProperty(PropertyName = "vehicle")]
        public DTOWholesaleVehicleResult Vehicle { get; set; }

        /// <summary>
        /// The three metadata timestamps are separate nullable values. Nothing here requires them
        /// to be in order or checks that one is set before another.
        /// </summary>
        [JsonProperty(PropertyName = "metadataAccessRequested")]
        public System.DateTime? MetadataAccessRequested { get; set; }

        [JsonProperty(PropertyName = "metadataAccessGranted")]
        public System.DateTime? MetadataAccessGranted { get; set; }

        [JsonProperty(PropertyName = "metadataRetrieved")]
        public System.DateTime? MetadataRetrieved { get; set; }

        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }
    }
}
#pragma warning restore 1591
