using System;
using System.Collections.Generic;

using TelvaRex.Api.Sdk.v1.DataObjects.Rating;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    /// <summary>
    /// One dealer in a directory search; the nullable fields may be absent depending on the kind of
    /// search.
    /// </summary>
    public class DTODealerDirectoryResult
    {
        /// <summary>
        /// Search ranking score - decimal between 0 and 1.0
        /// </summary>
        public decimal SearchScore { get; set; }

        /// <summary>
        /// Unique public-facing identifier for dealer - 4 digit code - key for relating to other entities in telvarex system
        /// </summary>
        public string DealershipID { get; set; }

        /// <summary>
        /// Dealership Name
        /// </summary>
        public string Name { get; set; }

        public string Address { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }

        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public string WebsiteUrl { get; set; }

        /// <summary>
        /// Whether this dealership has the "premium" feature which includes telvarex review feedback
        /// </summary>
        public bool? IsPremium { get; set; }

        public int? AreaId { get; set; }

        public string AreaName { get; set; }

        public int? RegionId { get; set; }

        public string RegionName { get; set; }

        /// <summary>
        /// Today's hours only; may be null.
        /// </summary>
        public DTODealershipHours HoursToday { get; set; }

        public bool? FacParking { get; set; }
        public bool? FacKidsArea { get; set; }
        public bool? FacTradeIn { get; set; }
        public bool? FacFinance { get; set; }
        public bool? FacInsurance { get; set; }
        public bool? FacWorkshop { get; set; }
        public string LogoImageUrl { get; set; }
        public int? VehicleCount { get; set; }

        /// <summary>
        /// Appears if data search is performed
        /// </summary>
        public float? TelvaRexRating { get; set; }

        /// <summary>
        /// Appears if data search is performed
        /// </summary>
        public bool TelvaRexEnabled { get; set; }

        /// <summary>
        /// Appears if data search is performed
        /// </summary>
        public bool TelvaRexPublishRating { get; set; }

        /// <summary>
        /// Appears if file search is performed
        /// </summary>
        public string UrlName { get; set; }

        /// <summary>
        /// The full rating, when it is included.
        /// </summary>
        public DTODealerRating Rating { get; set; }
    }

    public class DTODealerDirectoryResults
    {
        public List<DTODealerDirectoryResult> Results { get; set; } 
        /// <summary>
        /// The total of all matches, which can be larger than Results.Count on a paged result.
        /// </summary>
        public Int64 Count { get; set; }
    }
}
