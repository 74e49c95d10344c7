/*
 * Records one offer on a vehicle along with the buying dealership and the vehicle. VehicleOfferID,
 * VehicleID and BuyerDealershipID are integer keys. BuyerDealership, a
 * DTOWholesaleDealershipResult, and Vehicle, a DTOWholesaleVehicle, carry the nested objects.
 * Newtonsoft.Json binds each property to its camel-case key. The parameterless constructor leaves
 * everything null, and the full constructor copies each argument unchecked.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;

    public class DTOWholesalePurchasedVehicle
    {
        /// <summary>
        /// Initializes a new instance of the DTOWholesalePurchasedVehicle class.
        /// </summary>
        public DTOWholesalePurchasedVehicle() { }

        /// <summary>
        /// Initializes a new instance of the DTOWholesalePurchasedVehicle class.
        /// </summary>
        public DTOWholesalePurchasedVehicle(int? vehicleOfferID = default(int?), int? vehicleID = default(int?), double? amount = default(double?), int? offerType = default(int?), int? offerStatus = default(int?), int? buyerDealershipID = default(int?), DTOWholesaleDealershipResult buyerDealership = default(DTOWholesaleDealershipResult), string buyerComment = default(string), string sellerComment = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? updatedDate = default(System.DateTime?), System.DateTime? metadataAccessRequested = default(System.DateTime?), System.DateTime? metadataAccessGranted = default(System.DateTime?), System.DateTime? metadataRetrieved = default(System.DateTime?), DTOWholesaleVehicle vehicle = default(DTOWholesaleVehicle))
        {
            VehicleOfferID = vehicleOfferID;
            VehicleID = vehicleID;
            // Amount is a nullable double, so it holds binary floating-point values. Arithmetic on
            // such values can round: for example, 0.1 + 0.2 gives 0.30000000000000004.
            Amount = amount;
            // OfferType and OfferStatus are raw integers. Nothing in this class defines or limits
            // which values they may hold.
            OfferType = offerType;
            OfferStatus = offerStatus;
            // BuyerDealershipID and BuyerDealership are set separately, and the class never checks
            // that BuyerDealership.DealershipID equals BuyerDealershipID. The same holds for
            // VehicleID and Vehicle.
            BuyerDealershipID = buyerDealershipID;
            BuyerDealership = buyerDealership;
            BuyerComment = buyerComment;
            SellerComment = sellerComment;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            // MetadataAccessRequested, MetadataAccessGranted and MetadataRetrieved are independent
            // nullable timestamps. The class does not require them to be in order or require an
            // earlier one to be set before a later one.
            MetadataAccessRequested = metadataAccessRequested;
            MetadataAccessGranted = metadataAccessGranted;
            MetadataRetrieved = metadataRetrieved;
            Vehicle = vehicle;
        }

        [JsonProperty(PropertyName = "vehicleOfferID")]
        public int? VehicleOfferID { get; set; }

        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        [JsonProperty(PropertyName = "amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "offerType")]
        public int? OfferType { get; set; }

        [JsonProperty(PropertyName = "offerStatus")]
        public int? OfferStatus { get; set; }

        [JsonProperty(PropertyName = "buyerDealershipID")]
        public int? BuyerDealershipID { get; set; }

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

        [JsonProperty(PropertyName = "metadataAccessRequested")]
        public System.DateTime? MetadataAccessRequested { get; set; }

        [JsonProperty(PropertyName = "metadataAccessGranted")]
        public System.DateTime? MetadataAccessGranted { get; set; }

        [JsonProperty(PropertyName = "metadataRetrieved")]
        public System.DateTime? MetadataRetrieved { get; set; }

        [JsonProperty(PropertyName = "vehicle")]
        public DTOWholesaleVehicle Vehicle { get; set; }
    }
}
