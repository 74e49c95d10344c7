using System;
using System.Collections.Generic;
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    /// <summary>
    /// Deal-builder settings. The constructor creates all five product lists so they start empty
    /// rather than null.
    /// </summary>
    public class DTOConfigDealbuilder
    {
        public DTOConfigDealbuilder()
        {

            ExtraAudioProducts = new List<DTOProduct>();
            ExtraCameraProducts = new List<DTOProduct>();
            ExtraPaintProducts = new List<DTOProduct>();
            ExtraTintProducts = new List<DTOProduct>();
            ExtraTowbarProducts = new List<DTOProduct>();
        }

        /// <summary>
        /// Marks the favourite product in the matching list; Guid.Empty when unset.
        /// </summary>
        public Guid ExtraAudioFavId { get; set; }
        public List<DTOProduct> ExtraAudioProducts { get; set; }
        public Guid ExtraCameraFavId { get; set; }
        public List<DTOProduct> ExtraCameraProducts { get; set; }
        public Guid ExtraPaintFavId { get; set; }
        public List<DTOProduct> ExtraPaintProducts { get; set; }
        public Guid ExtraTintFavId { get; set; }
        public List<DTOProduct> ExtraTintProducts { get; set; }
        public Guid ExtraTowbarFavId { get; set; }
        public List<DTOProduct> ExtraTowbarProducts { get; set; }

        /// <summary>
        /// Default number of months selected for the finance term e.g. From slider are .5 year to 10 years this indicates the default year which would fall between.
        /// </summary>
        public int DefaultFinTerm { get; set; }
        /// <summary>
        /// Default payment frequency for financing
        /// </summary>
        public General.Enums.PaymentFrequency DefaultFinPeriod { get; set; }
        /// <summary>
        /// Default finance rate for quotes.
        /// </summary>
        public decimal DefaultFinRate { get; set; }

        /// <summary>
        /// Holds the dealership logo as a string.
        /// </summary>
        public string DealershipLogo { get; set; }

        public bool HasBusinessLoan { get; set; }

    }

}
