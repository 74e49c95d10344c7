/*
 * Holds one buyer-question and seller-comment entry attached to a vehicle, bound to camelCase JSON
 * keys through Newtonsoft.Json attributes. Json.NET creates it with the parameterless constructor
 * and sets properties afterward. The all-optional constructor lets code fill any subset by name
 * and leaves the rest null.
 */
using Newtonsoft.Json;

#pragma warning disable 1591

namespace Elbelio.Api.Models
{
    public class DTOWholesaleVehicleComment
    {
        /// <summary>
        /// Default constructor for Json Serializer.
        /// </summary>
        public DTOWholesaleVehicleComment() {}

        /// <summary>
        /// Full constructor.
        /// </summary>
        public DTOWholesaleVehicleComment(int? vehicleCommentId = default, int? vehicleID = default, string buyerQuestion = default, string createdByName = default, string createdByAccountName = default, string sellerComment = default, string updatedByName = default, bool? myQuestion = default, System.DateTime? createdDate = default, System.DateTime? updatedDate = default, DTOWholesaleVehicleResult vehicle = default)
        {
            // Values are assigned as given with no checks, so VehicleID need not match Vehicle
            // when both are supplied, and the Vehicle object is stored by reference.
            VehicleCommentId = vehicleCommentId;
            VehicleID = vehicleID;
            BuyerQuestion = buyerQuestion;
            CreatedByName = createdByName;
            CreatedByAccountName = createdByAccountName;
            SellerComment = sellerComment;
            UpdatedByName = updatedByName;
            // MyQuestion has three states and is null when the key is absent, so treat only true
            // as set.
            MyQuestion = myQuestion;
            CreatedDate = createdDate;
            UpdatedDate = updatedDate;
            Vehicle = vehicle;
        }

        [JsonProperty(PropertyName = "vehicleCommentId")]
        public int? VehicleCommentId { get; set; }

        [JsonProperty(PropertyName = "vehicleID")]
        public int? VehicleID { get; set; }

        [JsonProperty(PropertyName = "buyerQuestion")]
        public string BuyerQuestion { get; set; }

        [JsonProperty(PropertyName = "createdByName")]
        public string CreatedByName { get; set; }

        [JsonProperty(PropertyName = "createdByAccountName")]
        public string CreatedByAccountName { get; set; }

        [JsonProperty(PropertyName = "sellerComment")]
        public string SellerComment { get; set; }

        [JsonProperty(PropertyName = "updatedByName")]
        public string UpdatedByName { get; set; }

        [JsonProperty(PropertyName = "myQuestion")]
        public bool? MyQuestion { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "updatedDate")]
        public System.DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Holds a nested DTOWholesaleVehicleResult, a different type from DTOWholesaleVehicle, and
        /// a JSON null or missing key leaves it null.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOWholesaleVehicleResult Vehicle { get; set; }
    }
}
#pragma warning restore 1591
