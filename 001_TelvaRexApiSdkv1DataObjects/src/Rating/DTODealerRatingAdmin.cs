/*
 * Extends DTODealerRating twice: the dashboard form adds the first review date, and the admin form
 * adds the FTP username, dealership code and id.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Rating
{
    public class DTODealerRatingDashboard : DTODealerRating
    {
        public DateTime FirstReviewedDateUtc { get; set; } 
    }

    public class DTODealerRatingAdmin : DTODealerRating
    {
        public string FTPUsername { get; set; }
        public string DealershipCode { get; set; }
        public int DealershipId { get; set; }    
    }
}
