using Newtonsoft.Json;
using System;
using System.Linq;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// An offer one dealership makes on a vehicle, mapped to JSON by Newtonsoft.Json.
    /// </summary>
    public class DTOVehicleOffer
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleOffer class.
        /// </summary>
        public DTOVehicleOffer() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleOffer class.
        /// </summary>
        public DTOVehicleOffer(int? vehicleOfferID = default(int?), int? vehicleID = default(int?), double? amount = default(double?), int? offerType = default(int?), int? offerStatus = default(int?), int? buyerDealershipID = default(int?), DTODealershipResult buyerDealership = default(DTODealershipResult), string buyerComment = default(string), string sellerComment = default(string), DateTime? createdDate = default(DateTime?), DateTime? updatedDate = default(DateTime?), DTOVehicleResult vehicle = default(DTOVehicleResult), DateTime? metadataAccessRequested = default(DateTime?), DateTime? metadataAccessGranted = default(DateTime?), DateTime? metadataRetrieved = default(DateTime?), string createdByName = default(string), string updatedByName = default(string))
        {
            // Assignment only, with no checks; the nested dealership and vehicle objects are
            // stored as references, not copied.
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
            // These three metadata dates are UTC, while CreatedDate and UpdatedDate are server
            // local time; mixing them in a comparison gives offsets.
            MetadataAccessRequested = metadataAccessRequested;
            MetadataAccessGranted = metadataAccessGranted;
            MetadataRetrieved = metadataRetrieved;
            CreatedByName = createdByName;
            UpdatedByName = updatedByName;
        }

        /// <summary>
        /// System identified ID (key) for the relevant vehicle offer.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleOfferID")]
        public int? VehicleOfferID { get; set; }

        /// <summary>
        /// Nullable like every key here, so a partly filled offer can still be serialized.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Stored as a double, so amounts with cents may not be exact; round before comparing or
        /// adding them.
        /// </summary>
        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// Gets or sets lookup id of offer type. See 'offerType' list from MetaData call for lookup id’s and captions.
        /// </summary>
        [JsonProperty(PropertyName = "offerType")]
        public int? OfferType { get; set; }

        /// <summary>
        /// A lookup id held as a plain int, not an enum, so values the server adds later still
        /// deserialize.
        /// </summary>
        [JsonProperty(PropertyName = "offerStatus")]
        public int? OfferStatus { get; set; }

        /// <summary>
        /// System identified ID (key) for the offering seller’s dealership.
        /// </summary>
        [JsonProperty(PropertyName = "buyerDealershipID")]
        public int? BuyerDealershipID { get; set; }

        /// <summary>
        /// May hold the full dealership record alongside BuyerDealershipID; nothing here keeps the
        /// two in step.
        /// </summary>
        [JsonProperty(PropertyName = "buyerDealership")]
        public DTODealershipResult BuyerDealership { get; set; }

        /// <summary>
        /// Holds the comment specified by the proposed buyer.  null in the response of a Vehicle:Get request if the user making 
        /// the request is not authorized to view the comment.
        /// </summary>
        [JsonProperty(PropertyName = "buyerComment")]
        public string BuyerComment { get; set; }

        /// <summary>
        /// Holds the comment specified by the offered seller.  null in the response of a Vehicle:Get request if the user making 
        /// the request is not authorized to view the comment.
        /// </summary>
        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }

        /// <summary>
        /// Date that this record was created.  (Local Server Time)
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date that this record was last updated.  (Local Server Time)
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Nested vehicle summary, which may be null when the payload leaves it out.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleResult Vehicle { get; set; }

        /// <summary>
        /// Gets or sets UTC date that the buyer requested access to vehicle metadata.
        /// </summary>
        [JsonProperty(PropertyName = "metadataAccessRequested")]
        public DateTime? MetadataAccessRequested { get; set; }

        /// <summary>
        /// Gets or sets UTC date that the seller granted access to vehicle metadata.
        /// </summary>
        [JsonProperty(PropertyName = "metadataAccessGranted")]
        public DateTime? MetadataAccessGranted { get; set; }

        /// <summary>
        /// Gets or sets UTC date that the seller’s metadata was retreived by the buyer.
        /// </summary>
        [JsonProperty(PropertyName = "metadataRetrieved")]
        public DateTime? MetadataRetrieved { get; set; }

        /// <summary>
        /// Gets or sets user name of the seller
        /// </summary>
        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        /// <summary>
        /// Gets or sets User name of the buyer
        /// </summary>
        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }
    }
}
