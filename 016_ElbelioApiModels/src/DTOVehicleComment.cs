using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// DTOVehicleComment
    /// </summary>
    public class DTOVehicleComment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleComment"/>
        /// class.
        /// </summary>
        public DTOVehicleComment()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DTOVehicleComment"/>
        /// class.
        /// </summary>
        public DTOVehicleComment(int? vehicleCommentId = default(int?), int?
            vehicleID = default(int?), string buyerQuestion =
            default(string), string createdByName = default(string), string
            createdByAccountName = default(string), string sellerComment =
            default(string), string updatedByName = default(string), bool?
            myQuestion = default(bool?), DateTime? createdDate =
            default(DateTime?), DateTime? updatedDate = default(DateTime?),
            DTOVehicleResult vehicle = default(DTOVehicleResult))
        {
            // Like the other models, every value here is nullable, and any argument that is left
            // out stays null.
            VehicleCommentId = vehicleCommentId;
            // VehicleID is an int here, while DTOVehicleExpense identifies vehicles by Guid, so
            // the two ids cannot be compared directly.
            VehicleID = vehicleID;
            BuyerQuestion = buyerQuestion;
            CreatedByName = createdByName;
            CreatedByAccountName = createdByAccountName;
            SellerComment = sellerComment;
            UpdatedByName = updatedByName;
            // MyQuestion is nullable, so callers must treat null as a separate case from false.
            MyQuestion = myQuestion;
            // CreatedDate and UpdatedDate are nullable. A reply that was never updated can
            // therefore have no UpdatedDate.
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            // The nested vehicle object is stored as passed in, and it stays null when the JSON
            // has no vehicle.
            Vehicle = vehicle;
        }

        /// <summary>
        /// Gets or sets vehicleCommentId
        /// </summary>
        [JsonProperty(PropertyName = "vehicleCommentId")]
        public int? VehicleCommentId { get; set; }

        /// <summary>
        /// Gets or sets vehicleID
        /// </summary>
        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        /// <summary>
        /// Gets or sets buyerQuestion
        /// </summary>
        [JsonProperty(PropertyName = "buyerQuestion")]
        public string BuyerQuestion { get; set; }

        /// <summary>
        /// Gets or sets createdByName
        /// </summary>
        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        /// <summary>
        /// Gets or sets createdByAccountName
        /// </summary>
        [JsonProperty(PropertyName = "createdByAccountName")]
        public string CreatedByAccountName { get; set; }

        /// <summary>
        /// Gets or sets sellerComment
        /// </summary>
        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }

        /// <summary>
        /// Gets or sets updatedByName
        /// </summary>
        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }

        /// <summary>
        /// Gets or sets myQuestion
        /// </summary>
        [JsonProperty(PropertyName = "myQuestion")]
        public bool? MyQuestion { get; set; }

        /// <summary>
        /// Gets or sets createdDate
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets updatedDate
        /// </summary>
        [JsonProperty(PropertyName = "updatedDate")]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Gets or sets vehicle
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleResult Vehicle { get; set; }
    }
}
