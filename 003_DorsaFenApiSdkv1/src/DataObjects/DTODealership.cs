/*
 * Describes one dealership under an account: names and short code, phone, web and email contacts,
 * coordinates, a physical address and region, plus an active flag and a mode setting.
 */
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTODealership
    {
        public int DealershipId { get; set; }

        public int AccountId { get; set; }

        public string DealershipShortCode { get; set; }

        public string DealershipName { get; set; }

        public string DealershipTradingName { get; set; }

        public string Phone { get; set; }
        public string PhoneMobile { get; set; }

        public string Fax { get; set; }

        public string Website { get; set; }

        public string EmailAddress { get; set; }

        /// <summary>
        /// Coordinates are decimals defaulting to 0, so an unset position reads as 0,0 rather than
        /// missing.
        /// </summary>
        public decimal Latitude { get; set; }

        public decimal Longtitude { get; set; }

        public string ContactPerson { get; set; }

        public string PhysicalAddressStreet { get; set; }

        public string PhysicalAddressSuburb { get; set; }

        public string PhysicalAddressCity { get; set; }

        public string PhysicalAddressPostcode { get; set; }

        /// <summary>
        /// The enum-typed address country and region default to their zero values when unassigned.
        /// </summary>
        public Country PhysicalAddressCountryId { get; set; }

        public Region RegionId { get; set; }

        public bool IsActive { get; set; }

        public string EmailAddressBusinessManager { get; set; }
        public DealbuilderMode DealbuilderMode { get; set; }
    }
}
