/*
 * Holds one review in public form: reviewer, city, dealer comment and recommend flag, plus the
 * total match count of the search.
 */
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    public class DTODealerReviewPublic 
    {
        public string ReviewedBy { get; set; }
        public string CustomerCity { get; set; } 
        public string Rating_DealerComments { get; set; } 
        public bool Rating_DealerWouldRecommend { get; set; }

        public int TotalSearchResults { get; set; } 
    }
}
