using Newtonsoft.Json;
using System;

namespace BrinoTra.Api.Models
{
    /// <summary>
    /// Holder of the Remarketing vehicle comment in response to the user query request
    /// </summary>
    public class DTOVehicleComment
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleComment class.
        /// </summary>
        public DTOVehicleComment() { }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleComment class.
        /// </summary>
        public DTOVehicleComment(int? vehicleCommentId = default(int?), int? vehicleID = default(int?), string buyerQuestion = default(string), string createdByName = default(string), string createdByAccountName = default(string), string sellerComment = default(string), string updatedByName = default(string), bool? myQuestion = default(bool?), DateTime? createdDate = default(DateTime?), DateTime? updatedDate = default(DateTime?), DTOVehicleResult vehicle = default(DTOVehicleResult))
        {
            // Every argument defaults to null, so named arguments can set any subset and leave the
            // rest unset.
            VehicleCommentId = vehicleCommentId;
            VehicleID = vehicleID;
            BuyerQuestion = buyerQuestion;
            CreatedByName = createdByName;
            CreatedByAccountName = createdByAccountName;
            SellerComment = sellerComment;
            UpdatedByName = updatedByName;
            // Nullable, so a missing flag is null rather than false.
            MyQuestion = myQuestion;
            // Per the notes below these are server local times, not UTC, unlike the metadata dates
            // on DTOVehicleOffer.
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            Vehicle = vehicle;
        }

        /// <summary>
        /// System identified ID (key) for the relevant vehicle comment.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCommentId")]
        public int? VehicleCommentId { get; set; }

        /// <summary>
        /// System identified ID (key) for the relevant vehicle.
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Gets or sets the question asked by the buyer
        /// </summary>
        [JsonProperty(PropertyName = "buyerQuestion")]
        public string BuyerQuestion { get; set; }

        /// <summary>
        /// User name of the buyer
        /// Name of the user that created this comment.  Informational.
        /// </summary>
        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        /// <summary>
        /// Gets or sets the name of the account that held the user who created this comment.  Informational.
        /// </summary>
        [JsonProperty(PropertyName = "createdByAccountName")]
        public string CreatedByAccountName { get; set; }

        /// <summary>
        /// Gets or sets the seller comment in response to the buyer query
        /// </summary>
        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }

        /// <summary>
        /// User name of the seller
        /// Name of the user that updated this comment.  Informational.
        /// </summary>
        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }

        /// <summary>
        /// Gets or sets whether the seller is one of the buyer’s own vehicles or not
        /// </summary>
        [JsonProperty(PropertyName = "myQuestion")]
        public bool? MyQuestion { get; set; }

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
        /// The whole vehicle summary is nested here; its VehicleID is not checked against the
        /// VehicleID field above.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleResult Vehicle { get; set; }
    }
}
