/*
 * Flat export row of one dealer's rating figures: review counts, each rated area as a value, a
 * Stars value and a response count, and would-recommend and would-not-recommend counts for several
 * periods. It mirrors the score fields of DTODealerRating with added Stars columns.
 * DTODealerRatingExportTM adds one dealership code for a separate export form and leaves the base
 * layout unchanged.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Export
{
    public class DTODealerRatingExport
    {
        public string DealershipName { get; set; }
        public string DealershipPublicId { get; set; }
        public int ReviewCount { get; set; } 
        public int ReviewCountLast3Months { get; set; }
        public decimal RatingOverall { get; set; }
        public decimal RatingOverallStars { get; set; }
        public DateTime LastReviewedDateUtc { get; set; } 
        public decimal RatingCustomerService { get; set; } 
        public decimal RatingCustomerServiceStars { get; set; }
        public int RatingCustomerServiceCount { get; set; } 
        public decimal RatingKnowledge { get; set; } 
        public decimal RatingKnowledgeStars { get; set; }
        public int RatingKnowledgeCount { get; set; } 
        public decimal RatingFacilities { get; set; } 
        public decimal RatingFacilitiesStars { get; set; }
        public int RatingFacilitiesCount { get; set; } 
        public decimal RatingFinanceInsurance { get; set; } 
        public decimal RatingFinanceInsuranceStars { get; set; }
        public int RatingFinanceInsuranceCount { get; set; } 
        public decimal RatingTradeIn { get; set; } 
        public decimal RatingTradeInStars { get; set; }
        public int RatingTradeInCount { get; set; } 
        /// <summary>
        /// The percentage is stored alongside the raw recommend counts below rather than computed
        /// from them in this class, so each value is only what the producer set.
        /// </summary>
        public decimal WouldRecommendOverallPercent { get; set; } 
        public int WouldRecommendLast3Months { get; set; } 
        public int WouldNotRecommendLast3Months { get; set; } 
        public int WouldRecommendLast6Months { get; set; } 
        public int WouldNotRecommendLast6Months { get; set; }
        public int WouldRecommendLast12Months { get; set; } 
        public int WouldNotRecommendLast12Months { get; set; }

        public int WouldRecommendOverall { get; set; }
        public int WouldNotRecommendOverall { get; set; }
    }

    public class DTODealerRatingExportTM : DTODealerRatingExport
    {
        public string PribeLiaDealershipCode { get; set; }
    }
}
