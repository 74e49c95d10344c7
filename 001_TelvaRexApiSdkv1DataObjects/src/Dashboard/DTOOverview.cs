/*
 * Summarises a dealership's headline figures: overall rating, recommend percentage, review counts,
 * one count per star level from one to five, and a top salespeople list.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTOOverview
    {
        public decimal OverallRating { get; set; }
        /// <summary>
        /// An int, so only whole percentages fit, unlike the decimal percentages elsewhere.
        /// </summary>
        public int WouldRecommentPercent { get; set; }
        public int ReviewCount { get; set; }
        public int UnansweredReviewCount { get; set; }
        public int Count1StarRatings { get; set; }
        public int Count2StarRatings { get; set; }
        public int Count3StarRatings { get; set; }
        public int Count4StarRatings { get; set; }
        public int Count5StarRatings { get; set; }
        public List<DTOTelvaRexStaffMember> TopSalespeople { get; set; }
        public decimal AverageSalespersonRating { get; set; }
    }
}
