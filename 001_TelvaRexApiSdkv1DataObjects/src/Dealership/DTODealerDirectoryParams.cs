using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Dealership
{
    /// <summary>
    /// Search parameters for the dealer directory.
    /// </summary>
    public class DTODealerDirectoryParams
    {
        private const int PerPageDefault = 20;

        private int _perPage;

        public string Term { get; set; }

        /// <summary>
        /// Passed on as is; its base, zero or one, is set by the server.
        /// </summary>
        public int PageNumber { get; set; }

        public int PerPage
        {
            get
            {
                // Zero or negative falls back to 20, so an unset value never asks for an empty
                // page. Large values are not capped here.
                if (_perPage <= 0)
                {
                    return PerPageDefault;
                }
                return _perPage;
            }
            set
            {
                // The raw value is stored, so a later read can still return the default.
                _perPage = value;
            }
        }

        /// <summary>
        /// Regions / States to search in
        /// </summary>
        /// <remarks>If no regions are supplied, show all</remarks>
        public List<int> RegionIds { get; set; }

        /// <summary>
        /// Areas / Cities to search in
        /// </summary>
        /// <remarks>If no areas are suppled, show all. If regions also supplied only show 
        /// areas in those regions</remarks>
        public List<int> AreaIds { get; set; }

        /// <summary>
        /// Whether to show ONLY premium dealers
        /// </summary>
        /// <remarks>If false, shows ALL dealers</remarks>
        public bool TelvaRexDealersOnly { get; set; }

        /// <summary>
        /// Passed on as is; the meaning of each value is set by the server.
        /// </summary>
        public int SortType { get; set; }
    }
}
