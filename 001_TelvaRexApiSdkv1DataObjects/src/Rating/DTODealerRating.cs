using System;
using System.Collections.Generic;

using TelvaRex.Api.Sdk.v1.DataObjects.Dealership;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Rating
{
    /// <summary>
    /// Represents a dealers telvarex overall rating and feedback scores, for public display
    /// </summary>
    public class DTODealerRating
    {
        /// <summary>
        /// Path to review page
        /// </summary>
        public string TelvaRexUrl { get; set; }

        /// <summary>
        /// Dealership Name
        /// </summary>
        public string DealershipName { get; set; }

        /// <summary>
        /// Total number of reviews
        /// </summary>
        public int ReviewCount { get; set; }

        /// <summary>
        /// Total number of reviews with a survey completed date within the last 3 months
        /// </summary>
        public int ReviewCountLast3Months { get; set; }

        /// <summary>
        /// Overall rating - 1 to 5
        /// </summary>
        public decimal RatingOverall { get; set; }

        /// <summary>
        /// UTC time of the latest completed review.
        /// </summary>
        public DateTime LastReviewedDateUtc { get; set; }

        /// <summary>
        /// Customer Service Rating - 1 to 5
        /// </summary>
        public decimal RatingCustomerService { get; set; }

        /// <summary>
        /// Number of responses contributing to the customer service rating
        /// </summary>
        public int RatingCustomerServiceCount { get; set; }

        /// <summary>
        /// Knowledge Staff Rating - 1 to 5
        /// </summary>
        public decimal RatingKnowledge { get; set; }

        /// <summary>
        /// Number of responses contributing to the knowledge staff rating
        /// </summary>
        public int RatingKnowledgeCount { get; set; }

        /// <summary>
        /// Dealer Facilities Rating - 1 to 5
        /// </summary>
        public decimal RatingFacilities { get; set; }

        /// <summary>
        /// Number of responses contributing to the dealership facilities rating
        /// </summary>
        public int RatingFacilitiesCount { get; set; }

        /// <summary>
        /// Finance and Insurance Rating - 1 to 5
        /// </summary>
        public decimal RatingFinanceInsurance { get; set; }

        /// <summary>
        /// Number of responses contributing to the finance and insurance rating
        /// </summary>
        public int RatingFinanceInsuranceCount { get; set; }

        /// <summary>
        /// Trade In Rating - 1 to 5
        /// </summary>
        public decimal RatingTradeIn { get; set; }

        /// <summary>
        /// Number of responses contributing to the trade in rating
        /// </summary>
        public int RatingTradeInCount { get; set; }

        /// <summary>
        /// Percentage (rounded to int) of customers who would recommend the dealer
        /// </summary>
        public decimal WouldRecommendOverallPercent { get; set; }

        /// <summary>
        /// Number of positive responses in the last 3 months
        /// </summary>
        public int WouldRecommendLast3Months { get; set; }

        /// <summary>
        /// Number of negative responses in the last 3 months
        /// </summary>
        public int WouldNotRecommendLast3Months { get; set; }

        /// <summary>
        /// Number of positive responses in the last 3 to 6 months
        /// </summary>
        public int WouldRecommendLast6Months { get; set; }

        /// <summary>
        /// Number of negative responses in the last 3 to 6 months
        /// </summary>
        public int WouldNotRecommendLast6Months { get; set; }

        /// <summary>
        /// Number of positive responses in the last 6 to 12 months
        /// </summary>
        public int WouldRecommendLast12Months { get; set; }

        /// <summary>
        /// Number of negative responses in the last 6 to 12 months
        /// </summary>
        public int WouldNotRecommendLast12Months { get; set; }

        /// <summary>
        /// Public (short) identifier for dealership
        /// </summary>
        public string PublicId { get; set; } //4 digit number

        //---featured comment info
        public string FeaturedComment { get; set; }
        /// <summary>
        /// The customer name, date and city shown with the featured comment; the date comes
        /// preformatted.
        /// </summary>
        public string FeaturedCommentCustomer { get; set; }
        /// <summary>
        /// The triple m is part of the serialized name, and renaming it would change the JSON that
        /// clients read.
        /// </summary>
        public string FeaturedCommmentDateDisplay { get; set; }
        public string FeaturedCommentCity { get; set; }
        public bool FeaturedCommentWouldRecommend { get; set; }

        //---dealership meta info
        public string LogoUrl { get; set; }
        public string Address { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string Phone { get; set; }

        /// <summary>
        /// May also appear in Awards; FeaturedAward is the one to highlight.
        /// </summary>
        public DTOAwardWinnerPublic FeaturedAward { get; set; }
        public List<DTOAwardWinnerPublic> Awards { get; set; }
    }
}
