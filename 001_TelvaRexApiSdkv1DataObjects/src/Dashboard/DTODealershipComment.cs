/*
 * Describes one dealership review: overall and per-area integer ratings, reviewer and vehicle
 * details, staff names with their ratings, and an optional dealer response with its own
 * timestamps.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System;

    public class DTODealershipComment
    {
        public int RatingOverall { get; set; }
        public string ReviewedBy { get; set; } // First name if amongst, Full name otherwise
        public string CustomerLocation { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Each time is held twice, in UTC and NZST, as independent properties; nothing here
        /// converts one into the other.
        /// </summary>
        public DateTime ReviewDateUtc { get; set; }
        public DateTime ReviewDateNZST { get; set; }
        /// <summary>
        /// HasDealerResponse is a separate flag: the response text and its two dates are not
        /// checked against it, and unset dates keep DateTime's default value.
        /// </summary>
        public bool HasDealerResponse { get; set; }
        public string DealerResponse { get; set; }
        public DateTime ResponseDateUtc { get; set; }
        public DateTime ResponseDateNZST { get; set; }
        public bool IsRespondable { get; set; }
        /// <summary>
        /// Reads Guid.Empty when no value is assigned.
        /// </summary>
        public Guid DealerResponseId { get; set; }
        public bool WouldRecommend { get; set; }
        public int RatingCustomerService { get; set; }
        public int RatingKnowledge { get; set; }
        public int RatingFacilities { get; set; }
        public int RatingTradeIn { get; set; }
        public int RatingFinanceInsurance { get; set; }
        public string VehicleCaption { get; set; }
        public string VehicleStockNo { get; set; }
        public DateTime SaleDate { get; set; }
        public string DealershipCode { get; set; }
        public string SalesPersonName { get; set; }
        public string BusinessManagerName { get; set; }
        public int SalesPersonRating { get; set; }
        public int BusinessManagerRating { get; set; }
        public bool IsAnonymous { get; set; }   // For future EDIT use.. detect to let user know that original review was anonymous
    }
}
